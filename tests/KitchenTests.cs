/*
 * Drives the kitchen's step scripts on Host, one scene per Fact. Each Fact builds the objects a
 * step needs with helpers inherited from Scene, then feeds presses, drags, releases and taps. It
 * asserts on positions, scales, sprites, colours, sorting orders, animator states, sounds, and
 * which objects are shown, copied or destroyed. Host.Run counts time in 0.02 s steps, so Run(0.5)
 * is 25 steps, and several asserts sit just before or just past a threshold. xUnit makes a fresh
 * instance for each Fact, so the constructor runs before every one.
 */
using UnityEngine;
using Xunit;

public class KitchenTests : Scene
{
	public KitchenTests()
	{
		Boot();
		// ActiveToPlay.Active looks up an active object named BGScreen for its SoundEffect, and
		// GameObject.Find skips inactive objects.
		BGScreen();
	}

	/// <summary>
	/// Several asserts show that this object starts inactive; it becoming active is how a test sees
	/// a step hand the play on, since Active shows its object.
	/// </summary>
	static ActiveToPlay Next() => Hidden("Next", typeof(ActiveToPlay)).GetComponent<ActiveToPlay>();

	/// <summary>
	/// The item's position at this moment becomes the home to which the tests expect it to snap
	/// back.
	/// </summary>
	static DrapItem Draggable(GameObject item)
	{
		var drag = item.AddComponent<DrapItem>();
		drag.positionDefaultToUse = item.transform.position;
		// Unity serializes a scene's array empty, never null.
		drag.OJChild = new GameObject[0];
		return drag;
	}

	[Fact]
	public void DraggedItemFollowsThePointerAboveTheSceneThenSnapsBack()
	{
		var item = Make("Item", 3, 0, typeof(SpriteRenderer), typeof(BoxCollider2D));
		var drag = Draggable(item);
		var child = Make("Child", 3, 0, typeof(SpriteRenderer));
		child.renderer.sortingOrder = 3;
		item.renderer.sortingOrder = 2;
		drag.layerDrap = 10;
		drag.OJChild = new[] { child };
		drag.ShowHelp = true;
		drag.Help1 = Make("Help1");
		drag.Help2 = Hidden("Help2");
		drag.Bongdo = Make("Bongdo");
		Host.Step();

		// The item's default 1 by 1 box at (3, 0) spans 2.5..3.5 by -0.5..0.5. A press at (5, 5)
		// therefore finds no collider, nothing is pressed, and the drag leaves the item in place.
		Press(5, 5);
		DragTo(1, 1);
		Assert.Equal(new Vector3(3, 0), item.transform.position);
		Release(1, 1);

		Press(3, 0);
		// While held, layerDrap is added to each order: 2 + 10 = 12 for the item and 3 + 10 = 13
		// for its child. On release they return to 2 and 3.
		Assert.Equal((12, 13), (item.renderer.sortingOrder, child.renderer.sortingOrder));
		Assert.False(drag.Help1.activeSelf);
		Assert.True(drag.Help2.activeSelf);
		Assert.False(drag.Bongdo.activeSelf);
		DragTo(1, 2);
		Assert.Equal(new Vector3(1, 2), item.transform.position);
		Release(1, 2);
		Assert.Equal(new Vector3(3, 0), item.transform.position);
		Assert.Equal((2, 3), (item.renderer.sortingOrder, child.renderer.sortingOrder));
		Assert.True(drag.Help1.activeSelf);
		Assert.False(drag.Bongdo.activeSelf);
		// Bongdo stays hidden right after the release and shows again once a second (50 steps) has
		// run.
		Host.Run(1);
		Assert.True(drag.Bongdo.activeSelf);

		// After StopMove, a drag no longer moves the item. SetPosDefault(true) is expected to put
		// it home at (3, 0) and turn its collider back on.
		drag.StopMove();
		Press(3, 0);
		DragTo(1, 2);
		Assert.Equal(new Vector3(3, 0), item.transform.position);
		item.transform.position = new Vector3(1, 1);
		drag.SetPosDefault(true);
		Assert.Equal(new Vector3(3, 0), item.transform.position);
		Assert.True(item.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void MovesTakeOneSecondAndDestroyOnlyWhenAsked()
	{
		var mover = Make("Mover", 1, 1, typeof(TweenManager)).GetComponent<TweenManager>();
		mover.posNew = new Vector3(4, 0);
		Host.Step();
		mover.MoveToNewPosition(false);
		// Run(0.5) is 25 steps, so the one-second move is partway along, between x 1 and 4.
		// Run(0.52) adds 26 steps, 1.02 s in all, which passes its end.
		Host.Run(0.5f);
		Assert.InRange(mover.transform.position.x, 1.1f, 3.9f);
		Host.Run(0.52f);
		Assert.Equal(new Vector3(4, 0), mover.transform.position);
		mover.SetPositionDefault();
		Assert.Equal(new Vector3(1, 1), mover.transform.position);

		mover.posNew = new Vector3(0, 0);
		mover.MoveToNewPosition(false);
		Host.Run(0.5f);
		// The second move is cut off halfway by MoveToPositionDefault(true). After 1.02 s the
		// mover compares equal to null, which is how Object's == reports a destroyed object; the
		// first move, made with false, left it alive.
		mover.MoveToPositionDefault(true);
		Host.Run(1.02f);
		Assert.True(mover == null);
	}

	[Fact]
	public void RollingOverThePanWidensThenCrossFadesTheDoughAndFinishes()
	{
		var pan = Make("Pan", 0, 0, typeof(BoxCollider2D));
		var pin = Item<Conlan>("Pin", 3, 0);
		Draggable(pin.gameObject);
		pin.gameObject.AddComponent<TweenManager>();
		pin.Target = pan.GetComponent<BoxCollider2D>();
		pin.bot1 = Make("Dough", 0, 0, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		pin.bot2 = Make("Rolled", 0, 0, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		pin.bot2.color = new Color(1, 1, 1, 0);
		var face = Character();
		pin.Chareff = face.GetComponent<CharEff>();
		pin.controleff = Finish();
		Host.Step();

		Press(3, 0);
		DragTo(0, 0);
		// The pin is over the pan only while dragged to (0, 0). Half a second there widens the
		// dough, and half a second after the release changes nothing.
		Host.Run(0.5f);
		var widened = pin.bot1.transform.localScale;
		Assert.True(widened.x > 1 && widened.y > 1);
		Release(0, 0);
		Host.Run(0.5f);
		Assert.Equal(widened, pin.bot1.transform.localScale);

		Press(3, 0);
		DragTo(0, 0);
		// Run(12) is 600 steps, long enough for the dough to reach 1.5 in x, cross-fade from bot1
		// to bot2, show the finish effect and start the character's smile.
		Host.Run(12);
		Assert.True(pin.bot1.transform.localScale.x >= 1.5f);
		Assert.True(pin.bot1.color.a < 0.1f);
		Assert.True(pin.bot2.color.a >= 1);
		Assert.True(pin.controleff.eff.activeSelf);
		Assert.Equal(1, face.GetInteger("state"));
		Assert.Equal("finish", GameObject.Find("BGScreen").GetComponent<SoundEffect>().audio.clip.name);
		// CharEff.SetSmile schedules SetNormal through Invoke one second later, and Host runs an
		// invoke once Host.time reaches its due time. So 1.1 s (55 steps) returns the face to
		// state 0, and by then the pin is expected destroyed as well.
		Host.Run(1.1f);
		Assert.True(pin == null);
		Assert.Equal(0, face.GetInteger("state"));
	}

	[Fact]
	public void PanIsTappedArmedDroppedOnTheStoveCookedAndHandsOn()
	{
		var stove = Make("Stove", 0, 0, typeof(BoxCollider2D));
		var pan = Item<Thiabot>("Pan", 3, 0);
		pan.gameObject.AddComponent<Animator>();
		pan.StateActionPress = 2;
		pan.Help = Make("Help");
		var drag = Draggable(pan.gameObject);
		// Dragging and cooking start disabled; the test expects the taps and ActiveComponentOther
		// to bring them into play in turn.
		drag.enabled = false;
		var cooking = pan.gameObject.AddComponent<ItemCooking>();
		cooking.enabled = false;
		cooking.Target = stove.GetComponent<BoxCollider2D>();
		cooking.PosFixToRun = new Vector3(0, 0.5f);
		cooking.audioeff = Clip("sizzle");
		cooking.StateFinish = 4;
		cooking.NextItem = Next();
		cooking.eff = Make("Smoke");
		cooking.chareff = Character().GetComponent<CharEff>();
		cooking.LayerNoi = Make("Lid", 0, 0, typeof(SpriteRenderer));
		var animator = pan.GetComponent<Animator>();
		var help = pan.Help;
		Host.Step();

		// The first tap plays StateActionPress (2) and hides Help. ActiveComponentOther shows Help
		// again a step later, and a second tap moves the animator on to 3.
		Tap(3, 0);
		Assert.Equal(2, animator.GetInteger("state"));
		Assert.False(help.activeSelf);
		pan.gameObject.SendMessage("ActiveComponentOther");
		Host.Step();
		Assert.True(help.activeSelf);
		Tap(3, 0);
		Assert.Equal(3, animator.GetInteger("state"));

		Press(3, 0);
		// At x 0.4 the pan lies over the stove's box, which spans -0.5..0.5. Within 0.62 s (31
		// steps) it should settle at PosFixToRun (0, 0.5), raise LayerNoi to 10, set state 1 and
		// start the sizzle.
		DragTo(0.4f, 0);
		Host.Run(0.62f);
		Assert.Equal(new Vector3(0, 0.5f), pan.transform.position);
		Assert.Equal(10, cooking.LayerNoi.renderer.sortingOrder);
		Assert.Equal(1, animator.GetInteger("state"));
		Assert.True(cooking.audio.isPlaying);
		Release(0, 0);

		// FinishAnimation is sent by hand and undoes the cooking: LayerNoi goes back to 3, the
		// state becomes StateFinish 4, the sound stops, the pan returns home with its collider
		// off, and the character smiles.
		cooking.gameObject.SendMessage("FinishAnimation");
		Assert.Equal(3, cooking.LayerNoi.renderer.sortingOrder);
		Assert.Equal(4, animator.GetInteger("state"));
		Assert.False(cooking.audio.isPlaying);
		Assert.Equal(new Vector3(3, 0), pan.transform.position);
		Assert.False(cooking.collider2D.enabled);
		Assert.Equal(1, cooking.chareff.GetComponent<Animator>().GetInteger("state"));
		Host.Run(1);
		Assert.True(cooking.NextItem.gameObject.activeSelf);
		// Instantiate names a copy with "(Clone)" appended, and Find sees only active objects, so
		// this finds a live copy of eff.
		Assert.True(GameObject.Find("Smoke(Clone)") != null);
	}

	[Fact]
	public void ClothShowsPressedWhileHeldAndWipesOnReachingTheTarget()
	{
		var spot = Make("Spot", 0, 0, typeof(BoxCollider2D));
		var cloth = Item<Khanphu>("Cloth", 3, 0);
		cloth.gameObject.AddComponent<SpriteRenderer>();
		Draggable(cloth.gameObject);
		cloth.Target = spot.GetComponent<BoxCollider2D>();
		cloth.sprite_down = new Sprite();
		cloth.sprite_up = new Sprite();
		cloth.posfix = new Vector3(0, 1);
		cloth.control = Finish();
		cloth.Particles = Make("Bubbles");
		var sprite = cloth.GetComponent<SpriteRenderer>();
		Host.Step();

		Press(3, 0);
		Assert.Same(cloth.sprite_down, sprite.sprite);
		Release(3, 0);
		Assert.Same(cloth.sprite_up, sprite.sprite);

		// Released over the target, the cloth keeps sprite_down and the finish waits. After 1.5 s
		// (75 steps) it sits at posfix (0, 1), with the finish shown and a copy of Particles made.
		Press(3, 0);
		DragTo(0, 0);
		Release(0, 0);
		Assert.Same(cloth.sprite_down, sprite.sprite);
		Assert.False(cloth.control.eff.activeSelf);
		Host.Run(1.5f);
		Assert.Equal(new Vector3(0, 1), cloth.transform.position);
		Assert.True(cloth.control.eff.activeSelf);
		Assert.True(GameObject.Find("Bubbles(Clone)") != null);
	}

	[Fact]
	public void BeaterFinishesAfterFiveSecondsInTheBowlSummedOverVisits()
	{
		var bowl = Make("Bowl", 0, -3, typeof(BoxCollider2D));
		var mixer = Make("Mixer", 3, 0, typeof(BoxCollider2D), typeof(Animator));
		Draggable(mixer);
		var beater = Make("Beater", 3, -2, typeof(Maydanhtrung), typeof(BoxCollider2D)).GetComponent<Maydanhtrung>();
		// Reparenting keeps the beater's world position, so it stays 2 below the mixer. Dragging
		// the mixer to (0, -1) then puts the beater at (0, -3), on the bowl.
		beater.transform.parent = mixer.transform;
		beater.Target = bowl.GetComponent<BoxCollider2D>();
		beater.Parent = mixer;
		beater.audioeff = Clip("whisk");
		beater.OJShow = Hidden("Foam");
		beater.NextItem = Next();
		beater.botbanh = Make("Eggs");
		Host.Step();

		Press(3, 0);
		DragTo(0, -1);
		Host.Run(2);
		Assert.True(beater.OJShow.activeSelf);
		Assert.True(beater.audio.isPlaying);
		DragTo(5, 5);
		Assert.False(beater.OJShow.activeSelf);
		Assert.False(beater.audio.isPlaying);
		DragTo(0, -1);
		// Time in the bowl adds up across visits. The first visit gives 2 s; leaving for (5, 5)
		// hides OJShow and stops the whisk; 2.8 s more makes 4.8 s, still short of five, and the
		// next 0.3 s passes it.
		Host.Run(2.8f);
		Assert.False(beater.NextItem.gameObject.activeSelf);
		Host.Run(0.3f);
		Assert.True(beater.NextItem.gameObject.activeSelf);
		Assert.Equal(3, mixer.GetComponent<Animator>().GetInteger("state"));
		Assert.Equal(new Vector3(3, 0), mixer.transform.position);
		Assert.True(beater.botbanh.transform.localScale.y < 0.6f);
	}

	[Fact]
	public void MixerFadesTheToppingsIntoTheSauceAndFinishes()
	{
		var bowl = Make("Bowl", 0, 0, typeof(BoxCollider2D));
		var mixer = Make("Mixer", 3, 0, typeof(BoxCollider2D), typeof(Animator));
		Draggable(mixer);
		var blade = Make("Blade", 3, 0, typeof(MayDanhTrung2)).GetComponent<MayDanhTrung2>();
		blade.gameObject.AddComponent<BoxCollider2D>();
		// The blade shares the mixer's position, so it follows the mixer onto the bowl at (0, 0).
		blade.transform.parent = mixer.transform;
		blade.Target = bowl.GetComponent<BoxCollider2D>();
		blade.Parent = mixer;
		SpriteRenderer Layer(string name) => Make(name, 9, 0, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		blade.cachua1 = Layer("Tomato");
		blade.sugar = Layer("Sugar");
		blade.fomat = Layer("Cheese");
		blade.cachua2 = Layer("Sauce");
		blade.cachua2.color = new Color(1, 1, 1, 0);
		blade.eff = Hidden("Splash");
		blade.effFinish = Finish();
		Host.Step();

		Press(3, 0);
		DragTo(0, 0);
		Host.Run(2);
		Assert.True(blade.eff.activeSelf);
		Assert.Equal(blade.cachua1.color, blade.fomat.color);
		// After 2 s the toppings share one colour and the sauce alpha is near 0.2. Leaving the
		// bowl hides eff and holds the fade still for the next second.
		Assert.InRange(blade.cachua2.color.a, 0.15f, 0.25f);
		DragTo(5, 5);
		Assert.False(blade.eff.activeSelf);
		var sauce = blade.cachua2.color.a;
		Host.Run(1);
		Assert.Equal(sauce, blade.cachua2.color.a);
		DragTo(0, 0);
		// 2 s plus 8.2 s is 10.2 s in the bowl, by which the sauce is fully opaque and the mixer
		// is back home in state 3.
		Host.Run(8.2f);
		Assert.True(blade.cachua2.color.a >= 1);
		Assert.True(blade.effFinish.eff.activeSelf);
		Assert.Equal(3, mixer.GetComponent<Animator>().GetInteger("state"));
		Assert.Equal(new Vector3(3, 0), mixer.transform.position);
	}

	[Fact]
	public void PizzaBakesInTheOvenByTheKnobAndIsTakenOutThroughTheDoor()
	{
		var oven = Make("Oven", 0, 0, typeof(BoxCollider2D));
		var door = Item<OpenDoorCooker>("Door", -3, 0);
		door.gameObject.AddComponent<ActiveToPlay>();
		door.Help = Make("DoorHelp");
		door.NextDoor = Hidden("OpenDoor");
		var pizza = Item<NuongBanh>("Pizza", 3, 0);
		Draggable(pizza.gameObject);
		pizza.gameObject.AddComponent<AudioSource>();
		// Host gathers scripts only from active objects, so the pizza's scripts wake and start
		// only after the door shows it.
		pizza.gameObject.SetActive(false);
		pizza.Target = oven.GetComponent<BoxCollider2D>();
		pizza.NextDoor = door.GetComponent<ActiveToPlay>();
		pizza.eff = Make("Heat");
		pizza.audio_GriddleDone = Clip("ding");
		pizza.BTNext = Hidden("BTNext");
		pizza.myHelp = Hidden("PizzaHelp");
		door.Banh = pizza.gameObject;
		var knob = Item<TemPower>("Knob", 0, 3);
		knob.gameObject.AddComponent<AudioSource>();
		knob.NextItem = knob.gameObject.AddComponent<ActiveToPlay>();
		knob.NextItem2 = Next();
		knob.Help = Make("KnobHelp");
		knob.Line = Make("Line", 0, 5);
		knob.Line.transform.localScale = new Vector3(0, 0.75f, 1);
		knob.Particles = Make("Sparks");
		Host.Step();

		// Tapping the door at (-3, 0) hides it and shows OpenDoor and the pizza. Tapping the pizza
		// leaves BTNext hidden.
		Tap(-3, 0);
		Assert.False(door.gameObject.activeSelf);
		Assert.True(door.NextDoor.activeSelf && pizza.gameObject.activeSelf);
		Tap(3, 0);
		Assert.False(pizza.BTNext.activeSelf);
		Press(3, 0);
		DragTo(0, 0);
		Release(0, 0);
		Host.Run(1);
		Assert.Equal(new Vector3(0.8f, 0.8f, 1), pizza.transform.localScale);
		Assert.True(door.gameObject.activeSelf);

		// After two taps on the knob at (0, 3), it has turned to 360 in z within 4 s, and after 9
		// s the Line has grown from 0 to 2 in x. NextItem2 waits for a third tap, which sets 300
		// and shows it.
		Tap(0, 3);
		Tap(0, 3);
		Host.Run(4);
		Assert.Equal(new Vector3(0, 0, 360), knob.transform.rotation.eulerAngles);
		Host.Run(5);
		Assert.Equal(new Vector3(2, 0.75f, 1), knob.Line.transform.localScale);
		Assert.False(knob.NextItem2.gameObject.activeSelf);
		Tap(0, 3);
		Assert.Equal(new Vector3(0, 0, 300), knob.transform.rotation.eulerAngles);
		Assert.True(knob.NextItem2.gameObject.activeSelf);

		// The door tap now shows the pizza's help. A tap on the pizza in the oven takes it out,
		// and 1.5 s later BTNext shows and the ding clip is set.
		Tap(-3, 0);
		Assert.True(pizza.myHelp.activeSelf);
		Tap(0, 0);
		Host.Run(1.5f);
		Assert.Equal(new Vector3(-0.55f, -1.81f), pizza.transform.position);
		Assert.True(pizza.BTNext.activeSelf);
		Assert.Equal("ding", pizza.audio.clip.name);
	}

	[Fact]
	public void TimerCountsToFifteenThenItsSecondTapTurnsItOff()
	{
		var timer = Item<TimerPower>("Timer", 0, 0);
		timer.gameObject.AddComponent<AudioSource>();
		var own = timer.gameObject.AddComponent<ActiveToPlay>();
		own.audio_active = Clip("prompt");
		timer.Help = Make("Help");
		timer.text_time = Make("Label", 0, 5, typeof(TextMesh)).GetComponent<TextMesh>();
		timer.render = Make("Clock", 0, 5, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		timer.img_off = new Sprite();
		timer.NextItem = Next();
		Host.Step();

		// The first tap is expected to clear audio_active, so a later Active plays no prompt. The
		// label then reads 5, 10 and 15 a second apart, and a tap after that leaves it at 15.
		Tap(0, 0);
		Assert.Null(own.audio_active);
		foreach (var label in new[] { "5", "10", "15" })
		{
			Host.Run(1);
			Assert.Equal(label, timer.text_time.text);
		}
		Assert.True(timer.NextItem.gameObject.activeSelf);
		Tap(0, 0);
		Assert.Equal("15", timer.text_time.text);

		Host.Run(1);
		timer.NextItem.gameObject.SetActive(false);
		// Active shows the timer and turns its collider back on. The next tap is expected to
		// switch it off: label "0:0", 300 in z, the off sprite, and NextItem shown again.
		own.Active();
		Tap(0, 0);
		Assert.Equal("0:0", timer.text_time.text);
		Assert.Equal(new Vector3(0, 0, 300), timer.transform.rotation.eulerAngles);
		Assert.Same(timer.img_off, timer.render.sprite);
		Assert.True(timer.NextItem.gameObject.activeSelf);
	}

	[Fact]
	public void ThreePoursGrowTheSauceThenHandOnAndSmile()
	{
		var spoon = Item<Thia4>("Spoon", 0, 0);
		spoon.gameObject.AddComponent<Animator>();
		spoon.nuocsot = Make("Sauce", 0, 5);
		spoon.nuocsot.transform.localScale = new Vector3(0, 0, 1);
		spoon.Help = Make("Help");
		spoon.NextItem = new[] { Next() };
		var face = Character();
		spoon.Char = face.GetComponent<CharEff>();
		spoon.Particles = Make("Drops");
		Host.Step();

		// Each round taps the spoon (state 1, collider off), then sends ShowNuocsot and, a second
		// later, SetDefault. The sauce grows to 0.3, 0.6 and 1, and only the third round shows
		// NextItem[0] and starts the smile.
		foreach (var size in new[] { 0.3f, 0.6f, 1f })
		{
			Assert.False(spoon.NextItem[0].gameObject.activeSelf);
			Tap(0, 0);
			Assert.Equal(1, spoon.GetComponent<Animator>().GetInteger("state"));
			Assert.False(spoon.collider2D.enabled);
			spoon.gameObject.SendMessage("ShowNuocsot");
			Host.Run(1);
			spoon.gameObject.SendMessage("SetDefault");
			Assert.Equal(new Vector3(size, size, 1), spoon.nuocsot.transform.localScale);
		}
		Assert.True(spoon.NextItem[0].gameObject.activeSelf);
		Assert.Equal(1, face.GetInteger("state"));
		Assert.False(spoon.Help.activeSelf);
	}

	[Fact]
	public void ToppingsFollowThePointerStayOnThePizzaAndFinishTheScreenWithoutANextItem()
	{
		var pizza = Make("Pizza", 0, 0, typeof(BoxCollider2D));
		var face = Character();
		var box = Item<CreatFood>("Box", 3, 0);
		box.imgs_food = new[] { new Sprite(), new Sprite() };
		box.prefab = Hidden("Topping", typeof(ThucanTrangtri), typeof(SpriteRenderer), typeof(BoxCollider2D));
		var topping = box.prefab.GetComponent<ThucanTrangtri>();
		topping.EnableMove = true;
		// These fields point outside the prefab, so Instantiate's remapping leaves every copy
		// sharing them. A change to the prefab later reaches only copies made after it, since
		// MemberwiseClone copies the fields at that moment.
		topping.Target = pizza.GetComponent<BoxCollider2D>();
		topping.Char = face.GetComponent<CharEff>();
		topping.NextItem = Next();
		topping.Particles = Make("Stars");
		topping.Help = Make("Help");
		Host.Step();

		Press(3, 0);
		// Find skips inactive objects, so the press is expected to give an active copy of the
		// inactive prefab.
		var first = GameObject.Find("Topping(Clone)");
		Assert.Contains(first.GetComponent<SpriteRenderer>().sprite, box.imgs_food);
		DragTo(1, 1);
		Assert.Equal(new Vector3(1, 1), first.transform.position);
		DragTo(0, 0);
		Release(0, 0);
		Assert.Equal(new Vector3(0, 0), first.transform.position);
		Assert.Null(first.GetComponent<ThucanTrangtri>());
		Assert.True(topping.NextItem.gameObject.activeSelf);
		Assert.Equal(1, face.GetInteger("state"));
		Assert.True(GameObject.Find("Stars(Clone)") != null);
		// Renamed so that the next Find for Topping(Clone) can only see a newer copy.
		first.name = "Placed";

		Press(3, 0);
		DragTo(6, 6);
		Release(6, 6);
		// A copy dropped off the pizza at (6, 6) is expected to be gone.
		Assert.Null(GameObject.Find("Topping(Clone)"));

		// With no NextItem but with an effFinish, the next placement shows the finish screen and
		// leaves its copy in place.
		topping.NextItem = null;
		topping.effFinish = Finish();
		topping.Help = Make("Help");
		var screen = topping.effFinish.eff;
		Press(3, 0);
		DragTo(0, 0);
		Release(0, 0);
		Assert.True(screen.activeInHierarchy);
		Assert.True(GameObject.Find("Topping(Clone)") != null);
	}

	[Fact]
	public void CheeseFollowsThePointerUnlessPausedAndOnThePizzaHandsOn()
	{
		var pizza = Make("Pizza", 0, 0, typeof(BoxCollider2D));
		var cheese = Item<Fomat>("Cheese", 3, 0);
		cheese.Help1 = Make("Help1");
		cheese.Help2 = Hidden("Help2");
		cheese.Target = pizza.GetComponent<BoxCollider2D>();
		cheese.OJ_Bep = Hidden("Stove");
		cheese.NextItem = Next();
		// The pointer is moved but never pressed; the cheese follows it from the start and swaps
		// its helps after the first step.
		Host.Move(new Vector3(3, 0));
		Host.Step();
		Assert.True(cheese.Help2.activeSelf);
		Assert.False(cheese.Help1.activeSelf);

		// With timeScale 0, Time.deltaTime is 0 and the cheese stays put. At 1 it reaches the
		// pointer, and arriving on the pizza shows the stove and NextItem and destroys the cheese.
		Time.timeScale = 0;
		DragTo(6, 6);
		Assert.Equal(new Vector3(3, 0), cheese.transform.position);
		Time.timeScale = 1;
		DragTo(6, 6);
		Assert.Equal(new Vector3(6, 6), cheese.transform.position);
		DragTo(0, 0);
		Assert.True(cheese.OJ_Bep.activeSelf);
		Assert.True(cheese.NextItem.gameObject.activeSelf);
		Assert.True(cheese == null);
	}

	[Fact]
	public void StrokeFromBeginToEndSwapsTheSpriteAndABackwardMoveCancelsIt()
	{
		var dough = Make("Dough", 0, 0, typeof(HelpFollow), typeof(BoxCollider2D)).GetComponent<HelpFollow>();
		dough.GetComponent<BoxCollider2D>().size = new Vector2(6, 2);
		dough.FollowX_Right = true;
		dough.begin = Make("Begin", -2, 0, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		dough.end = Make("End", 2, 0, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		// At z 1, begin and end lose Host's pointer pick, which takes the lowest z first, so the
		// dough gets the mouse messages. Its 6 by 2 box spans -3..3 in x and covers both.
		dough.begin.transform.position = new Vector3(-2, 0, 1);
		dough.end.transform.position = new Vector3(2, 0, 1);
		dough.myHelp = Hidden("Help");
		dough.HelpNext = Hidden("HelpNext");
		dough.render = Make("Base", 0, 5, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		dough.img = new Sprite();
		Host.Step();
		Assert.True(dough.myHelp.activeSelf);

		Press(-2, 0);
		// The stroke -2, 0, -0.5, 2 steps back at -0.5 and must not count. The stroke -2, 0, 2
		// only goes forward: it swaps the sprite, shows HelpNext and destroys the dough.
		foreach (var x in new[] { -2f, 0, -0.5f, 2 })
			DragTo(x, 0);
		Assert.False(dough.HelpNext.activeSelf);
		foreach (var x in new[] { -2f, 0, 2 })
			DragTo(x, 0);
		Assert.Same(dough.img, dough.render.sprite);
		Assert.True(dough.HelpNext.activeSelf);
		Assert.True(dough == null);
	}

	[Fact]
	public void SlicesShrinkAwayOneAfterAnotherAndTheLastShowsTheNextGroup()
	{
		var first = Item<EatPizza>("Slice1", 0, 0);
		var last = Item<EatPizza>("Slice2", 2, 0);
		last.gameObject.AddComponent<ActiveToPlay>();
		last.gameObject.SetActive(false);
		first.Nextitem = last.GetComponent<ActiveToPlay>();
		first.Help = last.Help = Make("Help");
		last.IsFinish = true;
		last.Gr3 = Make("Gr3");
		last.Gr4 = Hidden("Gr4");
		Host.Step();

		// Two taps half a second apart shrink the first slice to zero and show the last through
		// ActiveToPlay. The last slice, with IsFinish, then shows Gr4 and destroys Gr3 within a
		// second.
		Tap(0, 0);
		Host.Run(0.5f);
		Tap(0, 0);
		Host.Run(0.5f);
		Assert.Equal(Vector3.zero, first.transform.localScale);
		Assert.True(last.gameObject.activeSelf);
		Tap(2, 0);
		Host.Run(1);
		Assert.True(last.Gr4.activeSelf);
		Assert.True(last.Gr3 == null);
	}

	[Fact]
	public void NextGroupButtonShowsTheNextGroupAndDestroysThisOneUnlessPaused()
	{
		var current = Make("Group1");
		var button = Item<NextGr>("Next", 0, 0);
		// As a child of Group1, the button dies with it, since Host's Kill takes the children
		// first.
		button.transform.parent = current.transform;
		button.CurrentGrp = current;
		button.NextGrp = Hidden("Group2");
		Host.Step();

		// At timeScale 0 the tap is expected to change nothing.
		Time.timeScale = 0;
		Tap(0, 0);
		Assert.False(button.NextGrp.activeSelf);
		Time.timeScale = 1;
		Tap(0, 0);
		Assert.True(button.NextGrp.activeSelf);
		Assert.True(current == null && button == null);
	}

	[Fact]
	public void FoundItemsStarSmileShowTheirFoundSpriteAndTheLastFinishesTheScreen()
	{
		var face = Character();
		var control = Make("Control", 9, 0, typeof(Control6)).GetComponent<Control6>();
		control.FinishAction = new bool[2];
		control.effFinish = Finish();
		var items = new ItemChecked[2];
		for (var i = 0; i < 2; i++)
		{
			var item = items[i] = Item<ItemChecked>("Item" + i, i * 2, 0);
			item.gameObject.AddComponent<SpriteRenderer>();
			item.indexItem = i;
			item.control = control;
			item.Char = face.GetComponent<CharEff>();
			item.img = new Sprite();
			item.EffFinded = Make("Glow");
			item.StarEffFind = Hidden("Star" + i);
			item.item = Make("Slot" + i, i * 2, 5, typeof(FindItem), typeof(SpriteRenderer)).GetComponent<FindItem>();
			item.item.render = item.item.GetComponent<SpriteRenderer>();
			item.item.img = new Sprite();
			item.item.audioeff = Clip("found");
		}
		Host.Step();

		// No press comes before this move, so the item is only hovered; it shows img and grows to
		// 1.1.
		DragTo(0, 0);
		Assert.Same(items[0].img, items[0].GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(1.1f, items[0].transform.localScale.x);
		Tap(0, 0);
		Assert.True(items[0].StarEffFind.activeSelf);
		Assert.False(items[0].collider2D.enabled);
		var slot = items[0].item;
		// Destroy takes effect at the end of a step, so items[0] reads as null only after this
		// Step. One found item out of two leaves the finish hidden.
		items[0].gameObject.SendMessage("Kill");
		Host.Step();
		Assert.True(items[0] == null);
		Assert.Same(slot.img, slot.render.sprite);
		Assert.True(slot.audio.isPlaying);
		Assert.Equal(1, face.GetInteger("state"));
		Assert.False(control.effFinish.eff.activeSelf);

		Tap(2, 0);
		items[1].gameObject.SendMessage("Kill");
		// The second Kill shows effFinish at once, with no Step in between.
		Assert.True(control.effFinish.eff.activeSelf);
	}

	[Fact]
	public void ItemChoiceShowsTheSpriteHidesAnEmptyEntryAndSavesIt()
	{
		var hat = Make("Hat", 0, 0, typeof(ItemManager), typeof(SpriteRenderer)).GetComponent<ItemManager>();
		// The null middle entry hides the object but still saves index 1 under the object's name.
		// While timeScale is 0, a choice is ignored.
		hat.imgs = new[] { new Sprite(), null, new Sprite() };
		var render = hat.GetComponent<SpriteRenderer>();
		hat.ChangeItem(2);
		Assert.Same(hat.imgs[2], render.sprite);
		Assert.Same(hat.imgs[2], hat.GetSprite());
		hat.ChangeItem(1);
		Assert.False(hat.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Hat"));
		Time.timeScale = 0;
		hat.ChangeItem(0);
		Assert.False(hat.gameObject.activeSelf);
		Time.timeScale = 1;
		hat.ChangeItem(0);
		Assert.True(hat.gameObject.activeSelf);
		Assert.Same(hat.imgs[0], render.sprite);
		Assert.Equal(0, PlayerPrefs.GetInt("Hat"));
	}

	[Fact]
	public void EffectsTakeTheirSortingOrderAndDestroyThemselvesWhenTheirTimeIsUp()
	{
		var glow = Make("Glow", 0, 0, typeof(SortingLayer), typeof(SpriteRenderer)).GetComponent<SortingLayer>();
		glow.IsSortLayer = glow.IsDestroy = true;
		glow.layer = 7;
		glow.timeLife = 0.5f;
		var soap = Make("Soap", 0, 0, typeof(SoapDestroy), typeof(ParticleSystem)).GetComponent<SoapDestroy>();
		var particles = soap.GetComponent<ParticleSystem>();
		particles.duration = 2;
		Host.Step();
		Assert.Equal(7, glow.renderer.sortingOrder);
		// Layer 7 is applied on the first step. 1 + 25 steps is 0.52 s, past timeLife 0.5, so the
		// glow is gone, while the soap without IsDestroy stays.
		Host.Run(0.5f);
		Assert.True(glow == null);
		Assert.True(soap != null);

		soap.IsDestroy = true;
		// The step after IsDestroy stops the loop and zeroes startLifetime. Counting from it, 1 +
		// 95 steps is 1.92 s, short of duration 2, and five more steps reach 2.02 s.
		Host.Step();
		Assert.False(particles.loop);
		Assert.Equal(0, particles.startLifetime);
		Host.Run(1.9f);
		Assert.True(soap != null);
		Host.Run(0.1f);
		Assert.True(soap == null);
	}
}
