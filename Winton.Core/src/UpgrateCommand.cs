/*
 * Carries one named upgrade step: its SQL text and the reason it is needed.
 */
namespace Winton.Core
{
    public class UpgrateCommand
    {
        public string Name { get; set; }
        public string Why { get; set; }
        public string Sql { get; set; }
    }
}
