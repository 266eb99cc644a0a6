namespace ExtRen
{
    /// <summary>
    /// One UI language the program ships: the name the language combo shows and the culture it
    /// selects at the next start.
    /// </summary>
    public class Language
    {
        public string Name { get; set; }
        public string Culture { get; set; }

        public Language(string name, string culture)
        {
            Name = name;
            Culture = culture;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
