/*
 * Six sweet types, from DONUT as zero to CAKE.
 */
using UnityEngine;

public enum Sweetness
{
    DONUT,
    CUPCAKE,
    ICECREAM,
    CANDY,
    LOLLYPOP,
    CAKE
}
