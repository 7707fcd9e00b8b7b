/*
 * Keeps what an info popup shows, sprite name, icon, title and body, all replaced together by
 * UpdateInfo.
 */
using UnityEngine;

public class InfoSpritePopupView : StateView
{
	public string SpriteName;
	public Sprite Icon;
	public string Title;
	public string BodyText;

	public void UpdateInfo(string nguiSpriteName, Sprite icon, string title, string bodytext)
	{
		SpriteName = nguiSpriteName;
		Icon = icon;
		Title = title;
		BodyText = bodytext;
	}
}
