/*
 * Each test drives a new Scene through the same text commands that Main reads, then checks the
 * player's transform, rigidbody or quality level. Time, QualitySettings and the axis table are
 * static, so their values carry over between tests.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
	readonly Scene scene = new Scene();
	Transform transform => scene.player.transform;
	Rigidbody body => scene.player.rb;

	void Run(params string[] lines)
	{
		foreach (var line in lines)
			scene.Run(line);
	}

	[Fact]
	public void Look()
	{
		Run("HorizontalLook 10", "step 9", "HorizontalLook 0");
		Assert.Equal(9f, transform.rotation.eulerAngles.y, 3);
		transform.rotation = Quaternion.Euler(270, 0, 0);
		Run("step 1");
		Assert.InRange(transform.rotation.eulerAngles.x, 274f, 276f);
	}

	[Fact]
	public void Move()
	{
		transform.rotation = Quaternion.Euler(0, 90, 0);
		// 50 frames of 0.02 make one second. With a 90° yaw, forward movement runs along +x, which
		// is consistent with a MoveSpeed of 5.
		Run("Vertical 1", "step 50", "Vertical 0");
		Assert.Equal(5f, transform.position.x, 2);
	}

	[Fact]
	public void Jump()
	{
		// Two frames of gravity remove about 0.39 from the vertical speed, so a jump of 5 stays
		// above 4.
		Run("jump", "step 2");
		Assert.True(body.velocity.y > 4);
		Run("step 25", "jump", "step 2");
		Assert.True(body.velocity.y < 0);
	}

	[Fact]
	public void Flight()
	{
		Run("jump", "step 25", "jump", "step 2");
		Assert.True(body.useGravity);
		Run("step 50", "jump", "step 15", "jump", "step 2");
		Assert.False(body.useGravity);
	}

	[Fact]
	public void PauseAndPlay()
	{
		// While paused, the frames leave z at exactly 0 even with input held.
		Run("pause", "Vertical 1", "step 50");
		Assert.Equal(0f, transform.position.z);
		Run("play", "step 50", "Vertical 0");
		Assert.Equal(5f, transform.position.z, 2);
	}

	[Fact]
	public void Quality()
	{
		// The stub caps the level at 5 and never lowers it, so the check holds whatever other
		// tests ran first.
		Run("step 6");
		Assert.Equal(5, QualitySettings.GetQualityLevel());
	}
}
