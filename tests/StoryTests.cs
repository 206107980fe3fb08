using UnityEngine;
using Xunit;

public class StoryTests : Scene {
	[Fact]
	public void L4_run_and_jump () {
		SidescrollControl control = Program.player(0, 0);
		frames(30);
		CharacterController character = control.GetComponent<CharacterController>();
		Assert.True(character.isGrounded);
		Assert.True(control.transform.position.x > 2);
		float floorY = control.transform.position.y;
		control.button();
		Assert.Equal("Jump", control.crashAnimator.state);
		frames(20);
		Assert.True(control.transform.position.y > floorY + 2);
		control.button();
		Assert.Equal("Jump2", control.crashAnimator.state);
		frames(120);
		Assert.True(character.isGrounded);
		Assert.Equal(floorY, control.transform.position.y, 3);
	}
}
