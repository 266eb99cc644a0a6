/*
 * Declares which pages a variable is searched on, and the split error codes.
 */
namespace ExtRen {
    public enum SearchVariable { FirstPage = 1, AllPages, LastPage };
    public enum SplitErrors { MISING_FOLDER_START = 0, MISSING_NAME_END, TO_MANY_INPUT_FILES, MISSING_SPLITTING_PAGES, INVALID_SPLITTING_PAGE_NUMBER };
}
