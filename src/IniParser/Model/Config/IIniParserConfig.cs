namespace EditMyBlocks.IniParser.Model.Config
{
    /// <summary>
    /// Characters and rules that the parser reads and that IniData writes with
    /// </summary>
    public interface IIniParserConfig
    {
        /// <summary>
        /// Keys before the first section are kept in IniData.Global; otherwise they are an error
        /// </summary>
        bool AllowKeysWithoutSection { get; set; }

        char SectionStartChar { get; set; }

        char SectionEndChar { get; set; }

        char KeyValueAssigmentChar { get; set; }

        char CommentChar { get; set; }

        IIniParserConfig Clone();
    }
}
