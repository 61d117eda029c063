/*
 * A struct of four integers (two table positions, an entry length and an entry count), readable by
 * any code but set only through the constructor.
 */
namespace GBAFE_Tilesets
{
    struct FEChapterFormatInfo
    {
        public int MainChapterTable { get; private set; }
        public int ChapterDataTable { get; private set; }
        public int ChapterLength { get; private set; }
        public int NumChapters { get; private set; }

        /// <summary>
        /// Calling this() first zero-initialises the hidden backing fields, which C# requires
        /// before a struct constructor can assign auto-properties.
        /// </summary>
        public FEChapterFormatInfo(int main_chapter_table, int chapter_data_table, int length, int count)
            :this()
        {
            this.MainChapterTable = main_chapter_table;
            this.ChapterDataTable = chapter_data_table;
            this.ChapterLength = length;
            this.NumChapters = count;
        }
    }
}
