/*
 * Plays and stops sound effects by index into seList, which HostMgr.build fills with one
 * AudioSource per constant, sorted by value, so each constant indexes its own source. That only
 * holds because the values run 0 to 25 with no gaps. A new sound therefore needs the next free
 * value and the SOUND_ prefix, since build names each source from the text after those six
 * characters.
 */
using UnityEngine;

public class SoundMgr : MonoBehaviour
{
	public const int SOUND_CHAIR_SWITCH = 0;
	public const int SOUND_CHANGE = 1;
	public const int SOUND_CORRECT = 2;
	public const int SOUND_CUT_NORMAL = 3;
	public const int SOUND_CUT_ONE = 4;
	public const int SOUND_CUT_SPEED = 5;
	public const int SOUND_DANBALL = 6;
	public const int SOUND_DOOR_DOOR = 7;
	public const int SOUND_DOOR_TETSU = 8;
	public const int SOUND_INCORRECT = 9;
	public const int SOUND_JUICER = 10;
	public const int SOUND_JUICER_FUTA = 11;
	public const int SOUND_KENBAIKI_BTN = 12;
	public const int SOUND_KENBAIKI_DENGEN = 13;
	public const int SOUND_KENBAIKI_FALL = 14;
	public const int SOUND_NABE_ITAMERU = 15;
	public const int SOUND_NABE_NIRU = 16;
	public const int SOUND_RENJI = 17;
	public const int SOUND_SPONGE = 18;
	public const int SOUND_SUIHANJA = 19;
	public const int SOUND_VOICE_EAT1 = 20;
	public const int SOUND_VOICE_EAT2 = 21;
	public const int SOUND_VOICE_EAT3 = 22;
	public const int SOUND_VOICE_EAT4 = 23;
	public const int SOUND_VOICE_STOP = 24;
	public const int SOUND_WATER = 25;

	public AudioSource[] seList;

	public void playSE (int index)
	{
		seList [index].Play ();
	}

	public void stopSE (int index)
	{
		seList [index].Stop ();
	}
}
