/*
 * A template row. OptFPVer9 reads and writes its eight properties under columns of the same names.
 */
namespace SelsaVio.DBProcess
{
    /// <summary>人脸模版</summary>
    public class Face
    {
        public int ID { get; set; }
        public string PIN { get; set; }
        public string FID { get; set; }
        public int Size { get; set; }
        public string Valid { get; set; }
        public string TmpStr { get; set; }
        public string Version { get; set; }
        public int Reserved { get; set; }
    }
}
