// The host's part: builds the game's three scenes in code, with the objects and inspector values
// that the scene files would hold. Art and sound are blank placeholders with names.
using UnityEngine;

public static class Scenes
{
	static readonly Sprite bat = new Sprite { name = "bat" }, goblin = new Sprite { name = "goblin" }, golem = new Sprite { name = "golem" }, gru = new Sprite { name = "gru" }, clear = new Sprite { name = "clear" };

	/// <summary>Adds the scenes in build order: Title (0), TrinityScene (1), High Score (2).</summary>
	public static void Register()
	{
		// Begin and LoadLevel look scenes up by these exact names; Load indexes the builder list
		// with IndexOf, so an unknown name gives -1 and the indexing throws.
		Engine.AddScene("Title", Title);
		Engine.AddScene("TrinityScene", TrinityScene);
		Engine.AddScene("High Score", HighScore);
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects at once, so Show lists objects
	/// in the order these helpers run; the Vector2 position leaves z at 0.
	/// </summary>
	static T Make<T>(string name, float x = 0, float y = 0) where T : Component, new()
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector2(x, y);
		return gameObject.AddComponent<T>();
	}

	static void Title()
	{
		PlayerName playerName = Make<PlayerName>("PlayerName");
		playerName.playerName = "";
		TitleScreen title = Make<TitleScreen>("Title");
		title.nameScript = playerName;
		// Frame sends OnMouseDown only to a clicked object that has a Collider2D, so without this
		// line "click Title" would do nothing; the radius plays no part in clicks.
		title.gameObject.AddComponent<Collider2D>().radius = 1;
	}

	static void TrinityScene()
	{
		GameController controller = Make<GameController>("PlayerTeam");
		controller.gameObject.AddComponent<AudioSource>();
		controller.clips = new AudioClip[] { new AudioClip { name = "knight attack" }, new AudioClip { name = "mage attack" }, new AudioClip { name = "healer heal" } };

		knightScript knight = Hero<knightScript>("knight", -1.5f, 0);
		// Hero adds a single ParticleSystem, so the heal and damage particles are the same
		// component; the stub's Play and Stop have empty bodies.
		knight.healParticle = knight.GetComponent<ParticleSystem>();
		knight.damageParticle = knight.healParticle;
		// The HP text sits just below its hero and is the line Show prints as "knightHp: 35".
		knight.knightHp = Make<TextMesh>("knightHp", -1.5f, -0.2f);
		mageScript mage = Hero<mageScript>("mage", -2, 0.5f);
		mage.healParticle = mage.GetComponent<ParticleSystem>();
		mage.damageParticle = mage.healParticle;
		mage.mageHp = Make<TextMesh>("mageHp", -2, 0.3f);
		healerScript healer = Hero<healerScript>("healer", -2, -0.3f);
		healer.healParticle = healer.GetComponent<ParticleSystem>();
		healer.damageParticle = healer.healParticle;
		healer.healerHp = Make<TextMesh>("healerHp", -2, -0.5f);

		// Small enough that a member passing the front place does not touch them, so the rotation runs
		// until every member has reached its place.
		FrontTrigger<trigger>("positionTrigger");
		// Both triggers sit on the knight's starting place, and Triggers tracks each trigger's
		// overlaps apart, so each of them gets its own OnTriggerEnter2D.
		FrontTrigger<arrivedTrigger>("arrivedTrigger");

		// EnemyTeam shares MonsterMid's place (1.5, 0).
		enemyController enemy = Make<enemyController>("EnemyTeam", 1.5f, 0);
		enemy.gameObject.AddComponent<AudioSource>();
		enemy.clips = new AudioClip[] { new AudioClip { name = "stun" } };
		enemy.stunParticle = enemy.gameObject.AddComponent<ParticleSystem>();
		enemy.style = new GUIStyle();
		enemy.outline = new GUIStyle();
		monsterMid mid = Monster<monsterMid>("MonsterMid", 1.5f, 0);
		mid.bat = bat; mid.goblin = goblin; mid.golem = golem; mid.gru = gru; mid.clear = clear;
		monsterTop top = Monster<monsterTop>("MonsterTop", 2, 0.5f);
		top.bat = bat; top.goblin = goblin; top.golem = golem; top.gru = gru; top.clear = clear;
		monsterBot bot = Monster<monsterBot>("MonsterBot", 2, -0.3f);
		bot.bat = bat; bot.goblin = goblin; bot.golem = golem; bot.gru = gru; bot.clear = clear;

		Make<PointsData>("PointsManager");
		// The TextMesh is added before the script on the same object, so GetComponent<TextMesh>
		// finds it; Show prints it as "PointsText: Points: ...".
		Make<TextMesh>("PointsText", 0, 1).gameObject.AddComponent<PointsTextScript>();
		ExitScript exit = Make<ExitScript>("Exit");
		exit.exit = KeyCode.Escape;
		exit.knight = knight;
		exit.mage = mage;
		exit.healer = healer;
		// Camera.main returns the first live object with a Camera, and this is the only one in the
		// scene, so it stays at the origin and WorldToScreenPoint maps (0, 0) to the middle of the
		// 800x600 screen.
		Make<Camera>("Main Camera");
	}

	static T Hero<T>(string name, float x, float y) where T : Component, new()
	{
		T hero = Make<T>(name, x, y);
		// The tag is the object's name, as "knight".
		hero.gameObject.tag = name;
		// A non-trigger collider of radius 0.01 meets a 0.01 trigger only when the centres are at
		// most 0.02 apart; the mage at (-2, 0.5) is about 0.71 from the front place, far outside.
		hero.gameObject.AddComponent<Collider2D>().radius = 0.01f;
		// Each hero's sprite is named after the hero, giving Show lines such as "knight: knight at
		// (-1.5, 0)".
		hero.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		hero.gameObject.AddComponent<ParticleSystem>();
		return hero;
	}

	static void FrontTrigger<T>(string name) where T : Component, new()
	{
		Collider2D collider = Make<T>(name, -1.5f, 0).gameObject.AddComponent<Collider2D>();
		collider.isTrigger = true;
		collider.radius = 0.01f;
	}

	static T Monster<T>(string name, float x, float y) where T : Component, new()
	{
		T monster = Make<T>(name, x, y);
		// The renderer starts with no sprite, and Show skips a null sprite, so a monster appears
		// only once a sprite has been set on it.
		monster.gameObject.AddComponent<SpriteRenderer>();
		return monster;
	}

	static void HighScore()
	{
		// TextMesh first, then the board script on the same object, which Show prints as
		// "BoardPointsText: ...".
		BoardPointsTextScript board = Make<TextMesh>("BoardPointsText").gameObject.AddComponent<BoardPointsTextScript>();
		HighScoreScreenExit exit = Make<HighScoreScreenExit>("HighScoreExit");
		// The tests press Return to leave the board and Delete to reset it.
		exit.exit = KeyCode.Return;
		exit.reset = KeyCode.Delete;
		exit.points = board;
	}
}
