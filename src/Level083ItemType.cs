/*
 * Four ordered stages, from FIRST_STAGE as zero to FOURTH_STAGE.
 */
using UnityEngine;

public enum Level083ItemType
{
    FIRST_STAGE,
    SECOND_STAGE,
    THIRD_STAGE,
    FOURTH_STAGE
}
