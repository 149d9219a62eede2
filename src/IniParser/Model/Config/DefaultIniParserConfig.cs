namespace EditMyBlocks.IniParser.Model.Config
{
    /// <summary>
    /// "[section]", "key = value" and ";comment", with keys allowed before the first section
    /// </summary>
    public class DefaultIniParserConfig : IIniParserConfig
    {
        public bool AllowKeysWithoutSection { get; set; } = true;

        public char SectionStartChar { get; set; } = '[';

        public char SectionEndChar { get; set; } = ']';

        public char KeyValueAssigmentChar { get; set; } = '=';

        public char CommentChar { get; set; } = ';';

        public IIniParserConfig Clone()
        {
            return (IIniParserConfig)MemberwiseClone();
        }
    }
}
