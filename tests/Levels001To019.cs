using UnityEngine;
using Xunit;
using static Play;

public class Levels001To019
{
	[Fact]
	public void Level001_ScissorsCutTheTape()
	{
		var c = Level(1);
		var s = Go<Level001Scissors>("Scissors", 0, 0, 2);
		s.controller = c;
		s.scissors2 = Go("Scissors2", 0, 0, 0, s.gameObject).transform;
		s.tape = Sr("Tape"); s.tape_sh = Sr("TapeShadow"); s.incision = Sr("Incision"); s.incision2 = Sr("Incision2"); s.door = Sr("Door");
		Open();
		Assert.True(TutorialController.Instance.IsShown);
		Tap(0, 0);
		Assert.False(TutorialController.Instance.IsShown);
		Assert.True(Done);
	}
}
