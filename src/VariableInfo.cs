/*
 * Describes one extraction variable: its name, the delimiters around its value and which pages to
 * search. ToString wraps the name in percent signs, e.g. Name "INV" gives "%INV%". The copy
 * constructor copies every property except ReplaceVal.
 */
using System.Windows.Forms;

namespace ExtRen
{
    public class VariableInfo
    {
        public string Name { get; set; }
        public string ReplaceVal { get; set; }
        public string StartDelimiter { get; set; }
        public string EndDelimiter { get; set; }
        public SearchVariable SearchVar { get; set; }

        public VariableInfo()
        {
            StartDelimiter = EndDelimiter = Name = "";
            SearchVar = SearchVariable.FirstPage;
        }
        public VariableInfo(VariableInfo vi)
        {
            Name = vi.Name;
            StartDelimiter = vi.StartDelimiter;
            EndDelimiter = vi.EndDelimiter;
            SearchVar = vi.SearchVar;
        }
        public override string ToString()
        {
            return "%" + Name + "%";
        }
    }
}
