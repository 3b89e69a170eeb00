using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit makes a new GameTests for each test, so this builds a manager before every test;
	/// Job20_Hints reassigns it to compare hint modes 0 and 1.
	/// </summary>
	GameMgr mgr = HostMgr.build (0);

	// taps as the start's input lines do, each followed by the frames
	void tap (params string[] lines)
	{
		foreach (string line in lines) {
			// A null result from HostMgr.tap is taken as an accepted line, and any returned value
			// fails the test.
			Assert.Null (HostMgr.tap (line));
			// Frames run after every line so that waits and tweens the tap started finish before
			// the next line; TicketMachines_wrongCoin calls HostMgr.tap itself to look at the
			// state before these frames.
			Time.runFrames ();
		}
	}

	void hold (params string[] items)
	{
		foreach (string item in items) {
			// Value 1 means held: the tests pass 2 to use an item up, after which it leaves the
			// items line.
			mgr.updateValue (item, 1);
		}
	}

	void select (string item)
	{
		// The slot is looked up at each call, so it follows the bar as items are added or used up;
		// tapping a selected slot again clears the selection.
		tap ("PushItemBtn " + mgr.itemList.IndexOf (item));
	}

	// taps each button of a lock the given number of times
	void enter (params int[] counts)
	{
		for (int i = 0; i < counts.Length; i++) {
			for (int n = 0; n < counts [i]; n++) {
				// Button i is tapped counts[i] times before button i + 1, so enter(5, 0, 10, 0, 9)
				// taps button 0 five times, skips button 1, then taps button 2 ten times.
				tap ("pushEvent " + i);
			}
		}
	}

	string line (string label)
	{
		// Takes the first screen line that starts with the label and ": " and returns the rest, so
		// "room" on "room: A22" gives "A22"; First throws when no such line exists.
		return HostMgr.screen ().Split ('\n').First (l => l.StartsWith (label + ": ")).Substring (label.Length + 2);
	}

	string[] shown ()
	{
		// An empty shown line gives an array holding one empty string rather than an empty array,
		// which is why Job17_Doors compares the raw line instead.
		return line ("shown").Split (' ');
	}

	[Fact]
	public void Job01_Start ()
	{
		Assert.Equal (45, mgr.rooms.Length);
		Assert.All (mgr.rooms, room => Assert.Same (mgr, room.mgr));
		// Only the start room is active, and it is reported as A2.
		Assert.Single (mgr.rooms, room => room.gameObject.activeSelf);
		Assert.Equal ("A2", line ("room"));
		Assert.Equal (new[] { "yakanImg", "yakanBtn" }, shown ());
		// Before any progress, these rooms must not show the named images.
		tap ("PushRoomBtn A21");
		Assert.DoesNotContain ("changeImg1_1", shown ());
		tap ("PushRoomBtn A321");
		Assert.DoesNotContain ("suihanImg1", shown ());
	}

	[Fact]
	public void Job02_Move ()
	{
		tap ("PushRoomBtn A22");
		Assert.Equal ("A22", line ("room"));
		Assert.Equal (new[] { "tanaLBtn", "tanaRBtn" }, shown ());
		Assert.Single (mgr.rooms, room => room.gameObject.activeSelf);
		// With sousaFlg false, room taps are ignored and the room stays A22; Job19_Exit expects
		// the ending to leave it false.
		mgr.sousaFlg = false;
		tap ("PushRoomBtn A2");
		Assert.Equal ("A22", line ("room"));
	}

	[Theory]
	[InlineData ("YAKAN", "yakanBtn", null, "", "pushEvent 0")]
	[InlineData ("POTATO", "jyagaBtn", "tanaRImg", "", "PushRoomBtn A22", "pushEvent 0", "pushEvent 1", "pushEvent 2")]
	[InlineData ("CARROT", "carrotBtn", "doorImg", "", "PushRoomBtn A31", "pushEvent 0", "pushEvent 1")]
	[InlineData ("HOUTYOU", "houtyoBtn", "houtyoImg", "", "PushRoomBtn A41", "pushEvent 0")]
	[InlineData ("ONION", "onionBtn", "onionImg2", "お、たまねぎだ", "PushRoomBtn B11", "pushEvent 0", "pushEvent 0")]
	[InlineData ("FUKUJIN", "fukujinBtn", "doorImg2", "", "PushRoomBtn B21", "pushEvent 0", "pushEvent 1")]
	[InlineData ("HAMMER", "hammerBtn", "hammerImg", "", "PushRoomBtn B31", "pushEvent 0")]
	[InlineData ("RAKKYOU", "rakkyouBtn", "renjiImg2", "", "PushRoomBtn C11", "pushEvent 0")]
	[InlineData ("CURRY_RUE", "rueBtn", null, "何も反応がない", "PushRoomBtn C12", "pushEvent 2", "pushEvent 1")]
	[InlineData ("CHAIR", "chairBtn", "chairImg", "", "PushRoomBtn C41", "pushEvent 0")]
	[InlineData ("SPONGE", "spongeBtn", null, "なんか真ん中だけザラザラしてる", "PushRoomBtn C42", "pushEvent 0", "pushEvent 1")]
	[InlineData ("SENEN", "senenBtn", "senenImg", "", "PushRoomBtn C43", "pushEvent 0")]
	[InlineData ("JUICE", "juiceBtn", null, "", "updateValue APPLE 2", "PushRoomBtn C43", "pushEvent 1")]
	[InlineData ("APPLE", "appleBtn", null, "", "updateValue SENEN 2", "PushRoomBtn C611", "pushEvent 1")]
	public void Job03_PickUp (string item, string button, string taken, string message, params string[] taps)
	{
		// Sets the flags that the lock tests expect on success, along with pot weight 5, so every
		// pickup room can be reached without solving anything.
		foreach (string key in new[] { "REIZOUKO1", "REIZOUKO2", "RENJI", "KENBAIKI1", "KENBAIKI2" }) {
			PlayerPrefs.SetInt (key, 1);
		}
		PlayerPrefs.SetInt ("NABE_WEIGHT", 5);
		// Every tap but the last leads to the item, and the last picks it up; for POTATO the
		// opening is A22 then buttons 0 and 1, and pushEvent 2 takes it.
		string[] opening = taps.Take (taps.Length - 1).ToArray ();
		tap (opening);
		Assert.Contains (button, shown ());
		tap (taps.Last ());
		// A first pickup lands in slot 0 with no selection mark.
		Assert.Equal ("0 " + item, line ("items"));
		Assert.Equal (message, line ("message"));
		// Going back to A2 and replaying the opening, twice, checks that the pickup stays gone
		// after the room is left; YAKAN's opening is empty, so its visits just recheck A2.
		for (int visit = 0; visit < 2; visit++) {
			Assert.DoesNotContain (button, shown ());
			Assert.True (taken == null || shown ().Contains (taken));
			tap ("PushRoomBtn A2");
			tap (opening);
		}
	}

	[Fact]
	public void Job04_SelectAndUse ()
	{
		tap ("updateValue YAKAN 1", "updateValue POTATO 1", "PushItemBtn 1");
		// The selected item is marked with "*" after its slot.
		Assert.Equal ("0 YAKAN, 1 POTATO*", line ("items"));
		Assert.True (mgr.isSelected ("POTATO"));
		tap ("PushItemBtn 1");
		Assert.False (mgr.isSelected ("POTATO"));
		tap ("updateValue YAKAN 2");
		// Using up YAKAN in slot 0 shifts POTATO down into slot 0.
		Assert.Equal ("0 POTATO", line ("items"));
	}

	[Fact]
	public void ItemBar_rules ()
	{
		Assert.True (mgr.updateValue ("YAKAN", 1));
		// updateValue returns false when the item already has that value.
		Assert.False (mgr.updateValue ("YAKAN", 1));
		hold ("POTATO");
		// Slot 5 lies past the two held items, so the tap changes nothing.
		tap ("PushItemBtn 5");
		Assert.Equal ("0 YAKAN, 1 POTATO", line ("items"));
		tap ("PushItemBtn 0", "PushItemBtn 1");
		// Only one item is selected at a time, so tapping slot 1 moves the mark off YAKAN.
		Assert.Equal ("0 YAKAN, 1 POTATO*", line ("items"));
		tap ("updateValue POTATO 2");
		// Using up the selected item also clears selItem.
		Assert.Null (mgr.selItem);
		Assert.False (mgr.updateValue ("POTATO", 2));
		Assert.Equal ("0 YAKAN", line ("items"));
	}

	[Fact]
	public void Job05_CuttingBoard ()
	{
		hold ("HOUTYOU", "CARROT", "MEAT", "ONION", "POTATO", "POTATO_KEY_NO");
		tap ("PushRoomBtn A221");
		// Each item is selected and then used on the board; cut results take the raw items' places
		// in the bar.
		foreach (string item in new[] { "CARROT", "MEAT", "ONION", "POTATO", "POTATO_KEY_NO" }) {
			select (item);
			tap ("pushEvent 0");
		}
		Assert.Equal ("0 CARROT_CUT, 1 MEAT_CUT, 2 ONION_CUT, 3 POTATO_KEY, 4 POTATO_CUT", line ("items"));
		// The knife is used up once the cuts are done, and its image then shows in A2 and A22.
		Assert.Equal (2, mgr.itemDic ["HOUTYOU"]);
		Assert.Contains ("finishImg", shown ());
		Assert.DoesNotContain ("yasaiBtn", shown ());
		tap ("PushRoomBtn A2");
		Assert.Contains ("houtyoImg", shown ());
		tap ("PushRoomBtn A22");
		Assert.Contains ("houtyoImg", shown ());
	}

	[Fact]
	public void CuttingBoard_withoutKnifeOrThing ()
	{
		// With nothing selected, with an item but no knife, with the knife, and with POTATO_KEY,
		// the board answers with a message each time and changes no item; the last selection stays
		// marked.
		tap ("PushRoomBtn A221", "pushEvent 0");
		Assert.Equal ("まな板だ", line ("message"));
		hold ("CARROT");
		select ("CARROT");
		tap ("pushEvent 0");
		Assert.Equal ("切るものが必要そうだな", line ("message"));
		hold ("HOUTYOU");
		select ("HOUTYOU");
		tap ("pushEvent 0");
		Assert.Equal ("何か切ってみるか", line ("message"));
		hold ("POTATO_KEY");
		select ("POTATO_KEY");
		tap ("pushEvent 0");
		Assert.Equal ("なんかひっかかるなぁ", line ("message"));
		Assert.Equal ("0 CARROT, 1 HOUTYOU, 2 POTATO_KEY*", line ("items"));
	}

	[Fact]
	public void Job06_Pot ()
	{
		string[] items = { "ONION_CUT", "POTATO_CUT", "MEAT_CUT", "CARROT_CUT", "YAKAN_WATER", "CURRY_RUE", "JUICE", "DISH_RICE" };
		// After adding items[i], the pot sprite is nabe[i], the meter sprite is i, the bar scale
		// is scale[i] and NABE_WEIGHT is weight[i]; for example, CARROT_CUT at i = 3 gives sprite
		// 14, weight 1 and the message checked below.
		int[] nabe = { 0, 4, 10, 14, 15, 16, 16, 17 };
		int[] weight = { 0, 0, 0, 1, 2, 3, 4, 5 };
		string[] scale = { "0.075", "0.15", "0.21", "0.28", "0.48", "0.66", "0.955", "0.83" };
		hold (items);
		tap ("PushRoomBtn A21");
		for (int i = 0; i < items.Length; i++) {
			select (items [i]);
			tap ("pushEvent 0");
			Assert.Contains ("nabeImg(nabeSprites[" + nabe [i] + "])", shown ());
			Assert.Contains ("meterImg(meterSprites[" + i + "])", shown ());
			Assert.Contains ("barObj(scale=" + scale [i] + ")", shown ());
			Assert.Equal (weight [i], PlayerPrefs.GetInt ("NABE_WEIGHT"));
			if (i == 3) {
				Assert.Equal ("具材はこれでオッケイかな", line ("message"));
			}
		}
		// The rice dish ends up used, leaving only DISH_RUE in the bar.
		Assert.Equal (2, mgr.itemDic ["DISH_RICE"]);
		Assert.Equal ("0 DISH_RUE", line ("items"));
	}

	[Fact]
	public void Pot_otherOrder ()
	{
		hold ("CARROT_CUT", "MEAT_CUT", "POTATO_CUT");
		tap ("PushRoomBtn A21");
		// The pot sprite depends on the order: these three cut items give 3, 9 and 12 instead of
		// Job06's 4, 10 and 14, and without the fourth ingredient the weight stays 0.
		foreach (int sprite in new[] { 3, 9, 12 }) {
			// Each used item leaves the bar, so the next one is always in slot 0.
			select (mgr.itemList [0]);
			tap ("pushEvent 0");
			Assert.Contains ("nabeImg(nabeSprites[" + sprite + "])", shown ());
		}
		Assert.Equal (0, PlayerPrefs.GetInt ("NABE_WEIGHT"));
	}

	[Fact]
	public void Job07_WeightOpensHouse ()
	{
		string[] rooms = { "B2", "C1", "C12", "C4", "C41", "C4", "C42", "C111" };
		string[] objs = { "doorImg", "kenbaikiImg", "kenbaikiOnImg", "shutterImg", "shutterImg1", "spongeImg1", "spongeImg1", "imgs" };
		// objs[i] in rooms[i] must show exactly when the weight reaches needed[i]; at weight 2,
		// C1's kenbaikiImg shows but C4's shutterImg does not.
		int[] needed = { 1, 2, 2, 3, 3, 4, 4, 5 };
		for (int weight = 0; weight <= 5; weight++) {
			PlayerPrefs.SetInt ("NABE_WEIGHT", weight);
			for (int i = 0; i < rooms.Length; i++) {
				tap ("PushRoomBtn " + rooms [i]);
				Assert.Equal (weight >= needed [i], shown ().Contains (objs [i]));
			}
		}
	}

	[Fact]
	public void Job08_FridgeLockA311 ()
	{
		tap ("PushRoomBtn A311");
		// The right code sets the flag, plays CORRECT and returns to the room outside the lock.
		enter (2, 1, 2, 1, 1, 2, 2);
		Assert.Equal (1, PlayerPrefs.GetInt ("REIZOUKO1"));
		Assert.Equal ("CORRECT", line ("sounds"));
		Assert.Equal ("A31", line ("room"));
		Assert.Contains ("doorBtn", shown ());
	}

	[Fact]
	public void Job09_RiceCooker ()
	{
		tap ("PushRoomBtn A321");
		enter (5, 0, 10, 0, 9);
		Assert.Equal (1, PlayerPrefs.GetInt ("SUIHANKI"));
		// The sounds line holds only what the latest tap and its frames played, joined with ", ".
		Assert.Equal ("CORRECT, SUIHANJA", line ("sounds"));
		Assert.Equal ("A32", line ("room"));
		tap ("pushEvent 0");
		Assert.Equal ("ご飯が炊けてる", line ("message"));
		hold ("DISH");
		select ("DISH");
		// Using DISH on the cooker once it has its flag turns the dish into DISH_RICE and removes
		// the cooker button.
		tap ("pushEvent 0");
		Assert.Equal ("0 DISH_RICE", line ("items"));
		Assert.DoesNotContain ("suihanBtn", shown ());
	}

	[Fact]
	public void Job10_FridgeLockB211 ()
	{
		tap ("PushRoomBtn B211");
		enter (2, 1, 1, 3, 2, 2);
		Assert.Equal (1, PlayerPrefs.GetInt ("REIZOUKO2"));
		Assert.Equal ("B21", line ("room"));
		Assert.Contains ("doorBtn", shown ());
	}

	[Fact]
	public void Job11_Microwave ()
	{
		tap ("PushRoomBtn C111", "pushEvent 0");
		// Below pot weight 5, the microwave does not respond.
		Assert.Equal ("何も反応しない", line ("message"));
		PlayerPrefs.SetInt ("NABE_WEIGHT", 5);
		tap ("PushRoomBtn C111");
		enter (1, 9, 3, 5);
		// pushEvent 4 confirms the entered digits.
		tap ("pushEvent 4");
		Assert.Equal (1, PlayerPrefs.GetInt ("RENJI"));
		Assert.Equal ("C11", line ("room"));
		tap ("PushRoomBtn C111");
		// Each panel shows the sprite whose index equals its tap count, so enter(1, 9, 3, 5) gives
		// panelSps[1], [9], [3] and [5].
		Assert.Equal ("panelImgs[0](panelSps[1]) panelImgs[1](panelSps[9]) panelImgs[2](panelSps[3]) panelImgs[3](panelSps[5]) imgs renjiImg", line ("shown"));
	}

	[Fact]
	public void Locks_wrongCode ()
	{
		// A single wrong tap on each lock plays CHANGE, and confirming a wrong microwave code
		// keeps the room at C111; no lock sets its flag.
		foreach (string room in new[] { "A311", "A321", "B211", "C111" }) {
			PlayerPrefs.SetInt ("NABE_WEIGHT", 5);
			tap ("PushRoomBtn " + room, "pushEvent 0");
			Assert.Equal ("CHANGE", line ("sounds"));
		}
		tap ("pushEvent 4");
		Assert.Equal ("CHANGE", line ("sounds"));
		Assert.Equal ("C111", line ("room"));
		foreach (string key in new[] { "REIZOUKO1", "SUIHANKI", "REIZOUKO2", "RENJI" }) {
			Assert.Equal (0, PlayerPrefs.GetInt (key));
		}
	}

	[Fact]
	public void Job12_TicketMachineC121 ()
	{
		PlayerPrefs.SetInt ("NABE_WEIGHT", 2);
		// At weight 2 the machine in C121 can be reached, and pushEvent 5 makes the amount text
		// read 566.
		tap ("PushRoomBtn C121", "pushEvent 5");
		Assert.Contains ("moneyText(566)", shown ());
		tap ("pushEvent 10", "pushEvent 8", "pushEvent 12", "pushEvent 6", "pushEvent 1");
		Assert.Equal (1, PlayerPrefs.GetInt ("KENBAIKI1"));
		Assert.Equal ("C12", line ("room"));
		Assert.Contains ("moneyText(CLEAR)", shown ());
		Assert.Contains ("rueBtn", shown ());
	}

	[Fact]
	public void TicketMachines_wrongCoin ()
	{
		tap ("PushRoomBtn C121", "pushEvent 5");
		foreach (string coin in new[] { "pushEvent 3", "pushEvent -3" }) {
			// Called without frames so that the ERROR text and INCORRECT sound can be seen before
			// the frames reset the amount to 666; a negative button index counts as a wrong coin
			// too.
			HostMgr.tap (coin);
			Assert.Contains ("moneyText(ERROR)", shown ());
			Assert.Equal ("INCORRECT", line ("sounds"));
			Time.runFrames ();
			Assert.Contains ("moneyText(666)", shown ());
			// After the reset, all 13 button images are listed again.
			Assert.Equal (13, shown ().Count (name => name.StartsWith ("btnImgs")));
		}
		tap ("pushEvent 5", "pushEvent 10", "pushEvent 8", "pushEvent 12", "pushEvent 6", "pushEvent 1");
		Assert.Equal ("C12", line ("room"));
		// With SENEN used up, the second machine's sequence here gives INCORRECT and shows 1000.
		tap ("updateValue SENEN 2", "PushRoomBtn C6111", "pushEvent 0", "pushEvent 1");
		Assert.Equal ("INCORRECT", line ("sounds"));
		Assert.Contains ("moneyText(1000)", shown ());
		tap ("pushEvent 1", "pushEvent 7", "pushEvent 13", "pushEvent 14");
		Assert.Equal (1, PlayerPrefs.GetInt ("KENBAIKI2"));
	}

	[Fact]
	public void Job13_TicketMachineC6111 ()
	{
		hold ("SENEN");
		tap ("PushRoomBtn C611");
		select ("SENEN");
		// Putting SENEN in at C611 sets the amount to 1000, and the button image then appears in
		// C6.
		tap ("pushEvent 0");
		Assert.Contains ("moneyText(1000)", shown ());
		tap ("PushRoomBtn C6");
		Assert.Contains ("btnImg", shown ());
		tap ("PushRoomBtn C6111", "pushEvent 3", "pushEvent 10", "pushEvent 14");
		Assert.Equal (1, PlayerPrefs.GetInt ("KENBAIKI2"));
		// Apart from the button images, only the rice button, its image and CLEAR are left once
		// KENBAIKI2 is set.
		Assert.Equal ("riceBtn riceImg moneyText(CLEAR)", string.Join (" ", shown ().Where (name => !name.StartsWith ("btnImgs"))));
		tap ("pushEvent 12");
		Assert.Equal (1, PlayerPrefs.GetInt ("PUSH_RICE"));
		Assert.Contains ("moneyText(JAPAN)", shown ());
		tap ("PushRoomBtn C611");
		// After PUSH_RICE, C611 shows the apple and its button, and C6 loses the button image.
		Assert.Equal ("riceOffImg appleImg roomBtn appleBtn moneyText(JAPAN)", line ("shown"));
		tap ("PushRoomBtn C61");
		Assert.Equal ("riceOffImg appleImg", line ("shown"));
		tap ("PushRoomBtn C6");
		Assert.DoesNotContain ("btnImg", shown ());
	}

	[Fact]
	public void Job14_Sink ()
	{
		// A held button shows its image only until touchUp, with a message for each change.
		tap ("PushRoomBtn A411", "touchDown 2");
		Assert.Equal ("leftImg btns", line ("shown"));
		Assert.Equal ("色が変わった", line ("message"));
		Assert.Equal ("CHAIR_SWITCH", line ("sounds"));
		tap ("touchUp 2");
		Assert.Equal ("btns", line ("shown"));
		Assert.Equal ("色が戻った", line ("message"));
		hold ("CHAIR");
		select ("CHAIR");
		tap ("pushEvent 0");
		Assert.Equal (2, mgr.itemDic ["CHAIR"]);
		Assert.Equal ("chairImg", line ("shown"));
		// The chair's sounds, the water and its stop all come from the one tap because its frames
		// run before the check.
		Assert.Equal ("CHAIR_SWITCH, WATER, stop WATER", line ("sounds"));
		tap ("PushRoomBtn A4");
		Assert.Contains ("chairImg", shown ());
		tap ("PushRoomBtn A41");
		Assert.Contains ("chairImg", shown ());
	}

	[Fact]
	public void Job15_DoorA42 ()
	{
		tap ("PushRoomBtn A42", "pushEvent 0");
		Assert.Equal ("鍵がかかっている", line ("message"));
		hold ("KEY");
		select ("KEY");
		tap ("pushEvent 0");
		Assert.Equal (2, mgr.itemDic ["KEY"]);
		Assert.Equal ("DOOR_DOOR", line ("sounds"));
		// Once the key is used, the door stays open when the room is left and entered again.
		Assert.Equal ("doorImg roomBtn", line ("shown"));
		tap ("PushRoomBtn A4");
		Assert.Equal ("doorImg roomBtn", line ("shown"));
		tap ("PushRoomBtn A42");
		Assert.Equal ("doorImg roomBtn", line ("shown"));
	}

	[Fact]
	public void Job16_Juicer ()
	{
		tap ("PushRoomBtn C431", "pushEvent 0");
		Assert.Equal ("フタがあいた", line ("message"));
		Assert.Contains ("juiceImg1", shown ());
		// A second tap on the open lid gives a hint message, and using APPLE there plays the
		// juicer, returns to C43 and shows the juice button.
		tap ("pushEvent 0");
		Assert.Equal ("何か入れるのかな？", line ("message"));
		hold ("APPLE");
		select ("APPLE");
		tap ("pushEvent 0");
		Assert.Equal (2, mgr.itemDic ["APPLE"]);
		Assert.Equal ("JUICER, stop JUICER", line ("sounds"));
		Assert.Equal ("C43", line ("room"));
		Assert.Contains ("juiceBtn", shown ());
	}

	[Fact]
	public void Job17_Doors ()
	{
		foreach (string room in new[] { "C21", "C22", "C23", "C31", "C32", "C33" }) {
			// The first tap shows changeImg and the second empties the room; after a third tap and
			// leaving and re-entering, nothing is shown.
			tap ("PushRoomBtn " + room, "pushEvent 0");
			Assert.Equal ("changeImg", line ("shown"));
			tap ("pushEvent 0");
			Assert.Equal ("", line ("shown"));
			tap ("pushEvent 0", "PushRoomBtn " + room);
			Assert.Equal ("", line ("shown"));
		}
	}

	[Fact]
	public void Job18_GuestEats ()
	{
		// The guest object appears only once DISH_RUE_FR is held.
		tap ("PushRoomBtn C5", "pushEvent 0");
		Assert.Equal ("女子トイレか。。。やめとこう", line ("message"));
		Assert.DoesNotContain ("charaObj", shown ());
		tap ("pushEvent 1");
		Assert.Equal ("男子トイレか。。。どうでもいいや", line ("message"));
		hold ("DISH_RUE_FR");
		tap ("PushRoomBtn C5");
		Assert.Equal ("charaImg charaBtn charaObj", line ("shown"));
		select ("DISH_RUE_FR");
		tap ("pushEvent 2");
		Assert.Equal ("VOICE_EAT1", line ("sounds"));
		Assert.Contains ("eatObj", shown ());
		// Each tap on the next button stops the previous voice and plays the next; the fifth tap
		// plays nothing and ends the scene with the guest faded and moved to x = 640.
		string[] voices = { "stop VOICE_EAT1", "VOICE_EAT2", "stop VOICE_EAT2, VOICE_EAT3", "stop VOICE_EAT3, VOICE_EAT4", "" };
		foreach (string voice in voices) {
			tap ("pushEatNextBtn");
			Assert.Equal (voice, line ("sounds"));
		}
		Assert.Equal ("charaImg(charaSp[2],alpha=0) charaObj(x=640)", line ("shown"));
		Assert.Equal ("帰っていった・・・", line ("message"));
		Assert.Equal (1, PlayerPrefs.GetInt ("EAT_CURRY"));
		Assert.Equal (2, mgr.itemDic ["DISH_RUE_FR"]);
	}

	[Fact]
	public void Guest_wrongDishes ()
	{
		hold ("DISH_RUE");
		// Tapping the guest with nothing selected, then with DISH_RUE, then with DISH_RUE_F never
		// brings up the guest; for null, DISH_RUE is held again, which changes nothing.
		foreach (string dish in new[] { null, "DISH_RUE", "DISH_RUE_F" }) {
			hold (dish ?? "DISH_RUE");
			tap ("PushRoomBtn C5");
			if (dish != null) {
				select (dish);
			}
			tap ("pushEvent 2");
			Assert.DoesNotContain ("charaObj", shown ());
		}
		Assert.Equal ("『ん～まだ何か足りないなぁ』", line ("message"));
		Assert.Equal ("0 DISH_RUE, 1 DISH_RUE_F*", line ("items"));
	}

	[Fact]
	public void Job19_Exit ()
	{
		tap ("PushRoomBtn C62", "pushEvent 0");
		Assert.Equal ("『ちょっと～。どこ行くんですか？。』", line ("message"));
		Assert.Equal ("stop VOICE_STOP, VOICE_STOP", line ("sounds"));
		Assert.Equal ("doorNgBtn jkImg(alpha=0)", line ("shown"));
		// Using up DISH_RUE_F opens the exit, and the ending screen then ignores room taps.
		mgr.updateValue ("DISH_RUE_FR", 2);
		tap ("PushRoomBtn C62");
		Assert.Equal ("doorOkBtn jkImg(alpha=0)", line ("shown"));
		tap ("pushEvent 1");
		Assert.Equal ("ending", HostMgr.screen ());
		tap ("PushRoomBtn A2");
		Assert.Equal ("ending", HostMgr.screen ());
		Assert.False (mgr.sousaFlg);
	}

	[Fact]
	public void Job20_Hints ()
	{
		foreach (int hintMode in new[] { 0, 1 }) {
			mgr = HostMgr.build (hintMode);
			hold ("DISH_RUE");
			foreach (Room00Mgr room in mgr.rooms) {
				tap ("PushRoomBtn " + room.gameObject.name);
				// A room should list a hint button exactly when mode 1 is on and its type declares
				// a public field whose name starts with "hintBtn".
				bool hasHint = room.GetType ().GetFields ().Any (field => field.Name.StartsWith ("hintBtn"));
				Assert.Equal (hintMode == 1 && hasHint, shown ().Any (name => name.StartsWith ("hintBtn")));
			}
		}
		// In mode 1, A21's hintBtn3 and C111's hintBtn2 stay hidden until the weight is 5 and the
		// six pot items are used up.
		tap ("PushRoomBtn A21");
		Assert.DoesNotContain ("hintBtn3", shown ());
		tap ("PushRoomBtn C111");
		Assert.DoesNotContain ("hintBtn2", shown ());
		PlayerPrefs.SetInt ("NABE_WEIGHT", 5);
		foreach (string item in new[] { "ONION_CUT", "POTATO_CUT", "MEAT_CUT", "CARROT_CUT", "YAKAN_WATER", "CURRY_RUE" }) {
			mgr.updateValue (item, 2);
		}
		tap ("PushRoomBtn C111");
		Assert.Contains ("hintBtn2", shown ());
		tap ("PushRoomBtn A21");
		Assert.Contains ("hintBtn3", shown ());
	}

	[Fact]
	public void Job21_SoundsAndMessages ()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		// The script covers a comment line, a blank line, an unknown word and a bad argument; Main
		// reads until the input ends.
		Console.SetIn (new StringReader ("# a tap a line\nPushRoomBtn B2\npushEvent 0\n\nPushRoomBtn A411\ntouchDown 1\nfoo\ntouchDown x\n"));
		Console.SetOut (output);
		HostMgr.Main (new string[0]);
		// Console.Out is put back before the asserts, so that their output is not captured.
		Console.SetOut (console);
		// Each accepted line is echoed after "> " and followed by the screen dump.
		Assert.Contains ("> pushEvent 0\nroom: B2\nshown: doorBtn\nmessage: とても出れそうにない\n", output.ToString ());
		Assert.Contains ("> touchDown 1\nroom: A411\nshown: upImg btns\nmessage: 色が変わった\nitems: \nsounds: CHAIR_SWITCH\n", output.ToString ());
		Assert.Contains ("unknown tap: foo", output.ToString ());
		Assert.Contains ("bad argument: touchDown x", output.ToString ());
		// No touchUp follows, so the chair switch sound is still playing in the manager Main
		// built.
		Assert.True (HostMgr.gameMgr.soundMgr.seList [SoundMgr.SOUND_CHAIR_SWITCH].isPlaying);
	}
}
