using System.Collections.Generic;

namespace SelsaVio.DBProcess
{
    /// <summary>Version 10 fingerprint templates, read and written as OptFace does faces.</summary>
    public class OptFPVer10
    {
        public static List<FPVer10> Get(string dbname)
        {
            return OptFPVer9.Get<FPVer10>(dbname, "FPVer10");
        }

        public static int AddAccess(string dbname, FPVer10 fp)
        {
            return OptFPVer9.AddAccess(dbname, "FPVer10", fp);
        }
    }
}
