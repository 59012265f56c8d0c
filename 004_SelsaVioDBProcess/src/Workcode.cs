/*
 * A WorkCode value with its WorkName and an int ID.
 */
namespace SelsaVio.DBProcess
{
    /// <summary>工作码</summary>
    public class Workcode
    {
        public int ID { get; set; }
        public string WorkCode { get; set; }
        public string WorkName { get; set; }
    }
}
