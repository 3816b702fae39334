/*
 * Plain holder pairing a language Code with its Name.
 */
namespace LC3.UIControls.Language
{
    public class CultureInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
