/*
 * Example: copies the users, their selected lessons, memobox rows and highscores from the
 * database file named first on the command line into the one named second.
 *   mono TransferExample.exe <old database file> <new database file>
 */
using System;

namespace ServicePack.Example
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Aufruf: TransferExample <alte Datenbank> <neue Datenbank>");
                return 2;
            }
            TransferringData oTransfer = new TransferringData(args[0]);
            oTransfer.TransferDataToNewDB(args[1]);
            Console.WriteLine(oTransfer.m_oUsersList.Count + " Benutzer übernommen.");
            return 0;
        }
    }
}
