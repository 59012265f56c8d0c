namespace SelsaVio.DBProcess
{
    /// <summary>A version 9 fingerprint template; its table FPVer9 has the columns of Face.</summary>
    public class FPVer9 : Face
    {
    }
}
