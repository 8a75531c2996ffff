/*
 * Defines the book record that the service sends to clients. The class is marked DataContract and
 * each of its three properties is marked DataMember, so the data contract serializer writes the
 * id, name and author into every reply.
 */
using System.Runtime.Serialization;
using System.ServiceModel;


namespace MyService
{
    //Serialize the data before transmitting
    [DataContract]
    public class Book
    {
        private int bookid;
        [DataMember]
        public int BookId
        {
            get { return bookid; }
            set { bookid = value; }
            
        }

        private string bookname;
        [DataMember]
        public string BookName
        {
            get { return bookname; }
            set { bookname = value; }
        }

        private string author;
        [DataMember]
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

    }
}
