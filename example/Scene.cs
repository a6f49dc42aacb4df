// Stands in for the scene and Unity's play loop: builds the objects, feeds input, sends Start, FixedUpdate and Update, and moves the body.
using System;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class Scene
{
	public Player player;
	readonly GameObject canvas = new GameObject();

	public Scene()
	{
		var body = new GameObject();
		body.AddComponent<Rigidbody>();
		player = body.AddComponent<Player>();
		player.CameraSpeed = 10;
		player.MoveSpeed = 5;
		player.JumpForce = 5;
		// Start is sent only to the body's components, and only after the speeds are set; the
		// canvas components added below receive no Start.
		body.SendMessage("Start");
		canvas.AddComponent<PlayPause>();
		canvas.AddComponent<Options>();
	}

	public void Run(string line)
	{
		// Any first word that is not a command is taken as an axis name with a value, as in
		// "Vertical 1". "step" and axis lines need a second word, or indexing words[1] throws.
		var words = line.Split(' ');
		switch (words[0])
		{
		case "jump":
			player.Jump();
			break;
		case "pause":
			canvas.GetComponent<PlayPause>().Pause();
			break;
		case "play":
			canvas.GetComponent<PlayPause>().Play();
			break;
		case "step":
			for (int frame = int.Parse(words[1]); frame > 0; frame--)
				Frame();
			Console.WriteLine($"position {player.transform.position} rotation {player.transform.rotation.eulerAngles} velocity {player.rb.velocity} gravity {player.rb.useGravity} quality {QualitySettings.GetQualityLevel()}");
			break;
		default:
			CrossPlatformInputManager.SetAxis(words[0], float.Parse(words[1]));
			break;
		}
	}

	void Frame()
	{
		// With timeScale at 0 or below, the clock, FixedUpdate and motion all freeze, yet the
		// canvas still receives Update every frame.
		if (Time.timeScale > 0)
		{
			Time.time += Time.deltaTime;
			player.gameObject.SendMessage("FixedUpdate");
			var rb = player.rb;
			if (rb.useGravity)
				rb.velocity.y -= 9.81f * Time.deltaTime;
			player.transform.position += rb.velocity * Time.deltaTime;
			// y = 0 acts as the ground, clamping both height and vertical speed.
			if (player.transform.position.y < 0)
				player.transform.position.y = rb.velocity.y = 0;
		}
		canvas.SendMessage("Update");
	}

	static void Main()
	{
		var scene = new Scene();
		// Reads commands until standard input ends.
		for (string line; (line = Console.ReadLine()) != null;)
			scene.Run(line);
	}
}
