using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the player does, at the main menu, so the ads manager is set up; the engine
/// is one static world, so tests run one at a time. What the game prints is kept for the asserts.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(log);
		File.Delete("PlayerPrefs.txt");
		TsAdsManager.FirstTimeFlag = false;
		Advertisement.isSupported = false;
		GameManager.Instance.b_ExitDialogEnable = false;
		Engine.Quit = false;
		Scenes.Load("mainmenu");
	}

	public void Dispose() => Console.SetOut(console);

	protected string Log => log.ToString();
	protected int Count(string line) => Log.Split('\n').Count(l => l.Trim() == line);

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands) Player.Do(command);
	}

	protected static Transform At(string name) => GameObject.Find(name).transform;
	protected static float Alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	protected static bool On(string name) => GameObject.Find(name).GetComponent<tk2dButton>().enabled;
	protected static bool Playing(string name) => GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying;
	protected static void Near(float expected, float actual, float within = 0.01f) => Assert.InRange(actual, expected - within, expected + within);
}
