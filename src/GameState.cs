/*
 * Screens or phases of the game, numbered 1 to 7, with OTHERS implicitly 8.
 */
using UnityEngine;

public enum GameState
{
		MENU = 1,
		GAME_PLAY = 2,
		LEVEL_COMPLETE = 3,
		LEVEL_FAIL = 4,
		SETTINGS = 5,
		STORE_PAGE = 6,
		LEVEL_SELECTION = 7,
		OTHERS
}
