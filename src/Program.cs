/*
 * Exposes a WCF service with one operation that returns a fixed set of ten books after a
 * five-second pause, and hosts that service in a console process. Main opens a ServiceHost for
 * BookService, prints the host's first base address, and keeps the service listening until a line
 * is read from the console.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Threading;
using System.Collections.ObjectModel;

namespace MyService
{
    /// <summary>
    /// Clients see only members marked OperationContract, so GetBooks is the one callable
    /// operation.
    /// </summary>
    [ServiceContract]
    public interface IBookService
    {
        [OperationContract]
        ObservableCollection<Book> GetBooks();
    }

    public class BookService : IBookService
    {
        /// <summary>
        /// Each call blocks its thread for the full five seconds and then builds a new list, so
        /// every caller gets its own Book objects with ids 1 to 10 in ascending order.
        /// </summary>
        public ObservableCollection<Book> GetBooks()
        {
            //delay of 5 seconds to imitate long loading
            Thread.Sleep(5000);

            var result = new List<Book>
            {
                new Book
                {
                    BookId = 1,
                    BookName = "Learning C#",
                    Author = "Jalrevo CR"
                    
                },

                new Book
                {
                    BookId = 2,
                    BookName = "Introuction to ADO.NET",
                    Author = "Jalrevo CR"
                    
                },

                new Book
                {
                    BookId = 3,
                    BookName = "Lambda Made Easy",
                    Author = "Jalrevo CR"
                    
                },

                new Book
                {
                    BookId = 4,
                    BookName = "Robinson Crusoe",
                    Author = "Daniel Defoe"
                   
                },

               new Book
                {
                    BookId = 5,
                    BookName = "The White Tiger",
                    Author = "Aravind Adiga"
                   
                },
               
               new Book
                {
                    BookId = 6,
                    BookName = "The God of Small Things",
                    Author = "Arunthati Roy"
                   
                },
                new Book
                {
                    BookId = 7,
                    BookName = "Midnight's Children",
                    Author = "Salman Rushdie"
                   
                },
                new Book
                {
                    BookId = 8,
                    BookName = "Hamlet",
                    Author = "William Shakespeare"
                   
                },
                new Book
                {
                    BookId = 9,
                    BookName = "Paradise Lost",
                    Author = "John Milton"
                   
                },
                 new Book
                {
                    BookId = 10,
                    BookName = "Waiting for Godot",
                    Author = "Samuel Beckett"
                   
                }


             };
            // Copies the list into the ObservableCollection type that the contract declares as the
            // return type.
            return new ObservableCollection <Book> (result);
        }
    }

    class Program
    {
        /// <summary>
        /// Hosts BookService at the base address that App.config gives, until Enter is pressed.
        /// </summary>
        static void Main()
        {
            using (var host = new ServiceHost(typeof(BookService)))
            {
                // Open starts listening on the endpoints set up for BookService; if it throws, the
                // using block still disposes the host.
                host.Open();
                // Indexing with 0 assumes the configuration gives at least one base address; with
                // none, this line throws.
                Console.WriteLine("BookService runs at {0}", host.BaseAddresses[0]);
                Console.WriteLine("Press Enter to stop.");
                // ReadLine blocks the main thread while WCF serves requests on other threads; once
                // it returns, the using block disposes the host and the service stops.
                Console.ReadLine();
            }
        }
    }


}
