namespace GalraRo
{
    /// <summary>
    /// Provides the icon and Text string for a ComboBoxEx.
    /// </summary>
    class ComboBoxExItem
    {
        /// <summary>
        /// The text for the ListItem in question.
        /// </summary>
        private string _text = "";

        /// <summary>
        /// Gets or sets the text for the ListItem in question.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// The index of the icon in the ImageList that is used to draw the ListItem.
        /// </summary>
        private int _imageIndex = 0;

        /// <summary> 
        /// Gets or sets the index of the icon in the ImageList that is used to draw the ListItem.
        /// </summary>
        public int ImageIndex
        {
            // -1 means no icon; any other value is passed straight to ImageList.Draw, so it must
            // be a valid index whenever an image list is set.
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        /// <summary>
        /// Initializes a new instance of the ComboBoxExItem class.
        /// </summary>
        public ComboBoxExItem()
            : this("")
        {
        }

        /// <summary>
        /// Initializes a new instance of the ComboBoxExItem class.
        /// </summary>
        /// <param name="text">The text for the new instnace.</param>
        public ComboBoxExItem(string text)
            : this(text, -1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ComboBoxExItem class.
        /// </summary>
        /// <param name="text">The text for the new instnace.</param>
        /// <param name="imageIndex">The image index for the new instnace.</param>
        public ComboBoxExItem(string text, int imageIndex)
        {
            // Text is stored as given, so a null here makes ToString return null and the
            // owner-draw code draw it as an empty string or fail.
            _text = text;
            _imageIndex = imageIndex;
        }

        /// <summary>
        /// Returns the string representation of the object.
        /// </summary>
        /// <returns>The string representation of the object.</returns>
        public override string ToString()
        {
            // Returning the text lets the base combo box display and search entries by text, and
            // lets OnDrawItem's fallback drawing show the same string.
            return _text;
        }
    }
}
