// Stand-in for the device: what it reports of its form and screen density.
public enum DeviceFormFactor { Phone, Tablet }

public class NativeBindings
{
	public DeviceFormFactor DeviceFormFactor;
	public float Density = 1f;
}
