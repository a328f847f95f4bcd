/*
 * Feeds a script of host commands through standard input to Program.Main and checks that the
 * expected output lines appear in that order.
 */
using System;
using System.IO;
using Xunit;

public class HostTests : Play {
	[Fact]
	public void Start_PlaysTypedCommandsFromTitleIntoMain () {
		TextReader input = Console.In;
		TextWriter output = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetIn (new StringReader ("StartEscape NewGame_Button\nwait 2\nA01 ItemGet_Button\nInputCalculatorMaster NumberSelectPush_Button 7\n"));
		Console.SetOut (printed);
		try {
			Assert.Equal (0, Program.Main (new[] { "--save", UnityEngine.Application.persistentDataPath }));
		} finally {
			Console.SetIn (input);
			Console.SetOut (output);
		}
		string[] expected = { "scene Title loaded", "scene Main loaded", "EventSetMaster/_Text: 昨日、友達から銭湯行こう。",
			"ItemAllSystem/ItemIconAll0 shows Item_00", "ItemAllSystem/ItemName_Text: 桶", "InputCalculatorMaster/Result_Text: 7" };
		int at = 0;
		foreach (string line in expected) {
			// Each search starts where the previous line was found, so a line printed out of order
			// fails.
			at = printed.ToString ().IndexOf (line, at);
			Assert.True (at >= 0, line);
		}
	}
}
