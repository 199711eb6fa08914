/*
 * Holds a JSON payload string next to two string tags that start with fixed default values.
 */
namespace Model.Models
{
    public class ModelAll
    {
        public string type { get; set; } = "GenExeProduce";
        public string itype { get; set; } = "ChuNeng9";
        public string json { get;set; }
    }
}
