// Stand-in for ADOX.Catalog, the Windows COM library (Microsoft ADO Ext.) that creates an empty
// Jet/Access database file. There is no Jet engine or COM here, so Create only refuses.
using System;

namespace ADOX
{
    public class Catalog
    {
        public object Create(string connectString)
        {
            throw new NotSupportedException("ADOX (Jet) is not available on this machine");
        }
    }
}
