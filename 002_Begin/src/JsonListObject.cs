namespace Begin
{
    class JsonListObject
    {
        public string jName = "";
        public string JValue = "";
        /// <summary>
        /// Sets the name and the value together; no check is made on either.
        /// </summary>
        public void setObject(string n,string v)
        {
            jName = n;
            JValue = v;
        }
    }
}
