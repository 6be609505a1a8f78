/*
 * Checks that the character-table tool writes each character of Latin_in.txt to out.txt once, and
 * that the purchase wrapper forwards its calls to a Java object.
 */
using System.IO;
using GoogleMobileAds.Android;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Stands for the Java purchase object that the Android plugin hands to the wrapper.
/// </summary>
public class JavaPurchase
{
	/// <summary>
	/// Starts at -1 so the test can see that RecordResolution reached recordResolution.
	/// </summary>
	public static int recorded = -1;

	public string getProductId()
	{
		return "coins_100";
	}

	public void recordResolution(int resolution)
	{
		recorded = resolution;
	}
}

public class ToolTests
{
	/// <summary>
	/// Writes the input, starts the engine, adds the component and runs one frame, after which
	/// out.txt must hold the result.
	/// </summary>
	static string Table(string text)
	{
		File.WriteAllText("Latin_in.txt", text);
		EngineLoop.Launch();
		new GameObject("CharacterTable").AddComponent<CharacterTable>();
		EngineLoop.Frame();
		return File.ReadAllText("out.txt");
	}

	[Fact]
	public void CharacterTableWritesEachCharacterOnceInOrderOfFirstAppearance()
	{
		// a, b, c, é and the space come out in first-seen order, and repeats are dropped.
		Assert.Equal("abcé ", Table("abcabé cba"));
	}

	[Fact]
	public void CharacterTableOfAnEmptyFileIsEmpty()
	{
		Assert.Equal("", Table(""));
	}

	[Fact]
	public void CustomInAppPurchaseForwardsToItsJavaObject()
	{
		CustomInAppPurchase purchase = new CustomInAppPurchase(new AndroidJavaObject("JavaPurchase"));
		Assert.Equal("coins_100", purchase.ProductId);
		purchase.RecordResolution(PurchaseResolutionType.Purchased);
		Assert.Equal((int)PurchaseResolutionType.Purchased, JavaPurchase.recorded);
	}
}
