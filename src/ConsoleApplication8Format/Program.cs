/*
 * Asks for a number, appends it to a text file and reads the file back. For every stored line it
 * reprints the whole file tab-indented, then echoes that line raw and parsed; an exception prints
 * its message, and a key press ends the run.
 */
using System;
using System.IO;


namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {

                float S;
                string path = @"C:\\Test.txt";

                Console.WriteLine("Record a numerical value: ");

                S = float.Parse(Console.ReadLine());


                // Passing true appends, so values from earlier runs stay; Close below flushes them
                // before the file is reopened.
                StreamWriter writer = new StreamWriter(path, true);

                writer.WriteLine(S);
                Console.WriteLine(S);

                writer.Close();


                using (StreamReader reader = File.OpenText(path))
                {
                    string s = "";

                    // The full reprint runs once per stored line, so three values print nine
                    // indented lines.
                    while ((s = reader.ReadLine()) != null)
                    {

                        //Reading to with ReadAllLines

                        string[] contents = File.ReadAllLines(path);

                        foreach (string i in contents)
                        {

                            Console.WriteLine("\t" + i);



                        }

                        Console.WriteLine("Stats.exe record Stats.txt: ");

                        Console.WriteLine(s);
                        
                        // A line that is not a number throws here, which ends the loop through the
                        // catch.
                        Console.WriteLine(Single.Parse(s));


                    }
                }
            }

            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);


            }

            finally
            {
                Console.WriteLine("Press any key to exit");
                Console.ReadKey();

            }
        }
    }
}
