/*
 * Checks each visibility rule by drawing a component and reading the console text, where each
 * drawn field leaves a "name: value" line. Probe covers the not-equal case, an empty index list
 * and misspelled names.
 */
using System;
using System.IO;
using BRARIRA.EditorTool;
using BRARIRA.EditorTool.Example;
using Xunit;

public class Probe
{
	public Mode mode = Mode.Run;
	[VisibilityWithEnum("mode", false, 1)] public int notEqual;
	[VisibilityWithEnum("mode", false)] public int noIndices;
	[VisibilityWithBool("flag", false)] public int misspelledBool;
	[VisibilityWithEnum("mood", true, 1)] public int misspelledEnum;
}

public class DrawerTests
{
	static string Drawn(object component, params string[] args)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Draw(component, args);
		return output.ToString();
	}

	static bool Shown(string name, params string[] args)
	{
		// The added leading newline makes the match start at a line start, so only a line that
		// begins with the name and a colon counts.
		return ("\n" + Drawn(new Player(), args)).Contains("\n" + name + ":");
	}

	[Fact]
	public void Hide()
	{
		Assert.True(Shown("locked"));
		Assert.False(Shown("locked", "locked=true"));
	}

	[Fact]
	public void VisibilityWithBool()
	{
		Assert.True(Shown("gravity"));
		Assert.False(Shown("gravity", "useGravity=false"));
	}

	[Fact]
	public void VisibilityWithBoolsHidesWhenOneDiffers()
	{
		Assert.True(Shown("jumpHeight", "canJump=true"));
		// canJump defaults to false, so not every named bool is true.
		Assert.False(Shown("jumpHeight"));
	}

	[Fact]
	public void VisibilityWithEnum()
	{
		Assert.True(Shown("speed", "mode=Fly"));
		Assert.False(Shown("speed"));
	}

	[Fact]
	public void VisibilityWithBoolAndEnumNeedsBoth()
	{
		Assert.True(Shown("altitude", "useGravity=false", "mode=Fly"));
		Assert.False(Shown("altitude", "mode=Fly"));
		Assert.False(Shown("altitude", "useGravity=false"));
	}

	[Fact]
	public void NotEqualNoIndicesAndMisspelledNames()
	{
		// notEqual is missing because Run's index 1 is in its list. The other three appear because
		// an empty list never matches and missing names count as met.
		Assert.Equal("mode: Run\nnoIndices: 0\nmisspelledBool: 0\nmisspelledEnum: 0\n", Drawn(new Probe()));
	}
}
