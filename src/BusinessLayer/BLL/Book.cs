/*
 * Holds a book's title, authors and publisher as strings on top of what BaseData provides;
 * SharedMethods.decodeBook creates one and fills these properties from XML.
 */
using DaldeVia.BusinessLayer.Interfaces;

namespace DaldeVia.BusinessLayer.BLL
{
    public class Book : BaseData, IBook
    {
        private string _Title;
        private string _Authors;
        private string _Publisher;
        public Book() : base()
        {
        }

        public string Title
        {
            get { return _Title; }
            // Each setter stores the value only when it differs from the current one, and null is
            // accepted like any other value.
            set { if (value != _Title) { _Title = value; } }
        }

        public string Authors
        {
            get { return _Authors; }
            set
            {
                if (value != _Authors)
                {
                    _Authors = value;
                }
            }
        }

        public string Publisher
        {
            get { return _Publisher; }
            set
            {
                if (value != _Publisher)
                {
                    _Publisher = value;
                }
            }
        }
    }
}
