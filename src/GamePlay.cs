using UnityEngine;

/// <summary>
/// The road scene's start: creates the GameMgr, readies the player's car and the traffic, and
/// drives the GameMgr every frame.
/// </summary>
public class GamePlay : SingleMono<GamePlay>
{
	/// <summary>
	/// The car icons, by car id.
	/// </summary>
	public Sprite[] sprites;
	public LineCarControl lineCarControl;
	public SpawnParent spawnParent;

	protected override void Awake()
	{
		base.Awake();
		new GameMgr().lineCarControl = lineCarControl;
	}

	void Start()
	{
		GameMgr.Instance.InitPlayer();
		spawnParent.playerObj = lineCarControl.gameObject;
		spawnParent.player = lineCarControl;
		spawnParent.SpawnCar();
	}

	void Update()
	{
		GameMgr.Instance.GameUpdate();
	}
}
