/*
 * Holds every visible label and message as a settable string with an English default, shared
 * through the single instance CT.Current that BaseConfig creates. Grid headers are read from here
 * by property name through reflection, so renaming Time, Type, Message or any results column
 * property breaks AxGrid.Translate.
 */
namespace Obsalin
{
    /// <summary>The texts of the forms and messages.</summary>
    public class CT : BaseConfig<CT>
    {
        /// <summary>
        /// Label beside the category picker; the log grid's Category column takes its header from
        /// Type instead.
        /// </summary>
        public string Category { get; set; } = "Category:";
        public string LimitResults { get; set; } = "Limit results:";
        public string Data { get; set; } = "data";
        public string SaveToList { get; set; } = "Save to list:";
        public string Options { get; set; } = "Options";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Continue { get; set; } = "Continue";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string OtherOptions { get; set; } = "Other options";
        public string Actions { get; set; } = "Actions";
        public string ClearCache { get; set; } = "Clear browser cache";
        public string Test { get; set; } = "Test";
        public string Process { get; set; } = "Process";
        public string Results { get; set; } = "Results";
        public string Logs { get; set; } = "Logs";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username:";
        public string Password { get; set; } = "Password:";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads that have a phone";
        public string Interval { get; set; } = "Intervals";
        public string GetList { get; set; } = "List page:";
        public string NextPage { get; set; } = "Next page:";
        public string GetDetail { get; set; } = "Ad detail:";
        public string Seconds { get; set; } = "seconds";
        /// <summary>
        /// Describes the rule InitFilterUrl applies: lines are trimmed, blanks are dropped, and *
        /// matches any text, with case ignored.
        /// </summary>
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (one a line, * for any text):";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "Only phones that start with these initials";
        /// <summary>
        /// Time, Type and Message head the log grid's Time, Category and Message columns.
        /// </summary>
        public string Time { get; set; } = "Time";
        public string Type { get; set; } = "Type";
        public string Message { get; set; } = "Message";
        /// <summary>
        /// Name through Url must keep the names of the results grid's columns, which they head.
        /// </summary>
        public string Name { get; set; } = "Name";
        public string Phone { get; set; } = "Phone";
        public string Email { get; set; } = "Email";
        public string Search { get; set; } = "Search";
        public string Country { get; set; } = "Country";
        public string Address { get; set; } = "Address";
        public string Url { get; set; } = "URL";
        public string ListName { get; set; } = "Name of the new list:";
        public string ReadyToStart { get; set; } = "Ready to start.";
        /// <summary>
        /// Shown as the question when the last session was flagged unfinished; the answer decides
        /// between continuing and resetting.
        /// </summary>
        public string SessionNotCompleted { get; set; } = "The last session was not completed. Continue it?";
        public string SelectListBeforeStart { get; set; } = "Select a list in \"Save to list\" before starting.";
        public string Starting { get; set; } = "Starting...";
        public string StopByUser { get; set; } = "Stopped by the user.";
        public string NoResultStop { get; set; } = "No result on this page, stopping.";
        /// <summary>
        /// Slots like {0} are format placeholders. If a translation goes through string.Format, as
        /// Exported does, a literal brace must be doubled.
        /// </summary>
        public string TargetsFound { get; set; } = "{0} ads found.";
        public string NoPosterData { get; set; } = "No poster data for {0}.";
        public string Finished { get; set; } = "Finished: {0} results, {1} ignored.";
        public string SavedToList { get; set; } = "Saved to the lists: {0} inserted, {1} updated, {2} ignored.";
        public string SessionSaved { get; set; } = "Settings saved.";
        public string CacheCleared { get; set; } = "Browser cache cleared, restarting the browser.";
        /// <summary>
        /// ExportData fills the slot with the full path of the written file.
        /// </summary>
        public string Exported { get; set; } = "Exported to {0}";
    }
}
