/*
 * A person record: DevSN, PIN, UserName, Passwd, IDCard, Grp, TZ and Pri are all text, and ID is
 * the only number.
 */
namespace SelsaVio.DBProcess
{
    /// <summary>人员信息</summary>
    public class UserInfo
    {
        public int ID { get; set; }
        public string DevSN { get; set; }
        public string PIN { get; set; }
        public string UserName { get; set; }
        public string Passwd { get; set; }
        public string IDCard { get; set; }
        public string Grp { get; set; }
        public string TZ { get; set; }
        public string Pri { get; set; }
    }
}
