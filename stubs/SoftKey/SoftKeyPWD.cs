// Stands in for SoftKeyPWD, the access class of the SoftKey USB licence dongle (a device, read by DogHelper).
// No dongle can be had here: every call reports "no device" the way DogHelper checks it (a non-zero error code),
// and hands back no key path, no ID and no text. Nothing can pass the licence check through it.
public class SoftKeyPWD
{
    /// <summary>返回码：未找到加密锁</summary>
    private const int NoDevice = -1;

    public int FindPort(int start, ref string keyPath)
    {
        keyPath = string.Empty;
        return NoDevice;
    }

    public int GetID(ref int idHigh, ref int idLow, string keyPath)
    {
        idHigh = 0;
        idLow = 0;
        return NoDevice;
    }

    public int YReadString(ref string outString, short address, short length, string hKey, string lKey, string keyPath)
    {
        outString = string.Empty;
        return NoDevice;
    }
}
