namespace InformationManagerModel.Template
{
    public class PlaceholderData
    {
        //Name
        public string Name { get; set; }

        //Beschreibung
        public string Description { get; set; }

        //ID
        public string ID { get; set; }

        //Content
        public string Content { get; set; }

        //Default
        public bool Default { get; set; }

        public string GetFullIDString()
        {
            return Consts.COMMENT_START + ID + Consts.COMMENT_END;
        }

        public PlaceholderData()
        {
            ID = "";
            Name = "";
            Description = "";
            Content = "";
            Default = false;
        }

        public PlaceholderData Clone()
        {
                return new PlaceholderData()
                {
                    ID = this.ID,
                    Name = this.Name,                  
                    Default = this.Default,
                    Content = this.Content,
                    Description = this.Description
                };
        }

    }

}
