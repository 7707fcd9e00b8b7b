/// <summary>
/// A building that counts as activated only while it also has power.
/// </summary>
public class PoweredBuilding : CIGBuilding
{
	public bool HasPower;

	public override bool Activated => base.Activated && HasPower;
}
