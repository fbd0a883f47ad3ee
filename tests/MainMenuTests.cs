using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void MainMenu ()
	{
		mainmenu.isBack = false;
		Host.Load (0, () => {
			Host.MainCamera ().gameObject.AddComponent<mainmenu> ();
			Host.Button ("play", 0, 0);
			Host.Button ("moreapps", 20, 0);
		});
		Engine.AddScene (1, "levelselection", () => { });
		Host.Frames (1);

		Host.Click (20, 0);
		Assert.StartsWith ("https://play.google.com/store/apps/developer", Application.lastURL);
		Host.Click (0, 0);
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (mainmenu.isBack);
	}
}
