using UnityEngine;

public class CityIsland : MonoBehaviour
{
	/// <summary>Places a copy of the prefab; OK builds it, Cancel removes it, Flip mirrors it.</summary>
	public void StartBuilding(GameObject prefab)
	{
		var building = Instantiate(prefab);
		building.transform.parent = transform;
		var confirm = FindObjectOfType<StateMachine>().SwitchState<HUDConfirmState>();
		confirm.ShowFlipButton();
		confirm.OKEvent += () =>
		{
			building.GetComponent<CIGBuilding>().CompleteConstruction();
			return true;
		};
		confirm.CancelEvent += () =>
		{
			Destroy(building);
			return true;
		};
		confirm.FlipEvent += () =>
		{
			var spriteRenderer = building.GetComponent<SpriteRenderer>();
			spriteRenderer.flipX = !spriteRenderer.flipX;
			return false;
		};
	}
}
