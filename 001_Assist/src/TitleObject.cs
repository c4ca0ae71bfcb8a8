namespace Assist
{
    /// <summary>
    /// An entry of SiteArrays' disallow list: a title matched case-insensitively, anywhere in the
    /// page title, or only at its start where caseInsensitiveExactMatch is set.
    /// </summary>
    public class TitleObject
    {
        public string title;
        public bool caseInsensitiveExactMatch;

        public TitleObject(string title, bool caseInsensitiveExactMatch)
        {
            this.title = title;
            this.caseInsensitiveExactMatch = caseInsensitiveExactMatch;
        }
    }

    /// <summary>
    /// A listed gambling site: a page title it shows and its host.
    /// </summary>
    public class IpAddressObject
    {
        public string title;
        public string host;

        public IpAddressObject(string title, string host)
        {
            this.title = title;
            this.host = host;
        }
    }
}
