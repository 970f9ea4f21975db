/*
 * Checks the dialog scripts against the Dialog stub, which shows a dialog by logging its text and
 * setting playing. Each trigger test first sends a collider that is not tagged Player, so a dialog
 * that plays only afterwards proves the tag check.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DialogTests : Level {
	
	[Fact]
	public void QuestDialogRelayLogsLanguageAndPlaysDialog () {
		QuestDialogRelay relay = Add<QuestDialogRelay>("Relay");
		relay.dialog = Add<DialogController>("Dialog");
		relay.dialog.text = "Find the code.";
		// Debug.Log writes to Console, so swapping Console.Out captures both logged lines. The
		// finally block restores it even when the message throws, so later tests still print.
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try {
			Engine.Run(0.02f);
			relay.gameObject.SendMessage("Qest1");
		} finally {
			Console.SetOut(console);
		}
		// The language line must come before the dialog's text.
		Assert.Equal("English" + Environment.NewLine + "Find the code." + Environment.NewLine, log.ToString());
		Assert.True(relay.dialog.playing);
	}
	
	[Fact]
	public void TriggerDialog1PlaysOnlyForPlayer () {
		TriggerDialog1 trigger = Add<TriggerDialog1>("Trigger");
		trigger.dialog = Add<DialogController>("Dialog");
		Collider stone = Add<Collider>("Stone");
		Collider player = Add<Collider>("Player");
		player.gameObject.tag = "Player";
		Engine.Run(0.02f);
		
		trigger.gameObject.SendMessage("OnTriggerEnter", stone);
		Assert.False(trigger.dialog.playing);
		trigger.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(trigger.dialog.playing);
	}
	
	[Fact]
	public void TriggerDialogStartTurnsPlaysAndReversesOnlyForPlayer () {
		TriggerDialogStart trigger = Add<TriggerDialogStart>("Trigger");
		trigger.dialog = Add<DialogController>("Dialog");
		trigger.playerTarget = new GameObject("Target").transform;
		trigger.playerTarget.position = new Vector3(3, 0, 0);
		trigger.CelObject = new GameObject("Cel");
		trigger.Ricar = new GameObject("Ricar");
		trigger.Ricar.AddComponent<Animation>();
		trigger.RicarClip = new AnimationClip { name = "come" };
		trigger.RicarReverseClip = new AnimationClip { name = "go" };
		Collider stone = Add<Collider>("Stone");
		Collider player = Add<Collider>("Player");
		player.gameObject.tag = "Player";
		
		// No frame runs in this test, so the messages reach the script before its Start.
		trigger.gameObject.SendMessage("OnTriggerEnter", stone);
		Assert.False(trigger.dialog.playing);
		Assert.False(trigger.Ricar.animation.IsPlaying("come"));
		trigger.gameObject.SendMessage("OnTriggerEnter", player);
		// Target (3, 0, 0) minus Cel at the origin, normalized, gives forward (1, 0, 0).
		Assert.Equal(1, trigger.CelObject.transform.forward.x);
		Assert.True(trigger.dialog.playing);
		Assert.True(trigger.Ricar.animation.IsPlaying("come"));
		trigger.gameObject.SendMessage("OnTriggerExit", stone);
		Assert.True(trigger.Ricar.animation.IsPlaying("come"));
		trigger.gameObject.SendMessage("OnTriggerExit", player);
		Assert.True(trigger.Ricar.animation.IsPlaying("go"));
	}
}
