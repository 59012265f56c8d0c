namespace SelsaVio.DBProcess
{
    /// <summary>A version 10 fingerprint template; its table FPVer10 has the columns of Face.</summary>
    public class FPVer10 : Face
    {
    }
}
