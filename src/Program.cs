using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TheSolution
{
    class Program
    {
        public static void Main()
        {
            Console.Title = "TheSolution Challenge";
            //Enter File Path
            Console.WriteLine("Please enter your entire file path: (format: c:\\test.txt)");

            //Wrap whole code in a try catch to gracefullly handle erros
            try
            {
                string input = Console.ReadLine();
                // At end of input ReadLine returns null, which passes this check and makes
                // ReadAllLines throw into the catch.
                if(input != "")
                {
                    //Read lines from given file
                    var csvLines = File.ReadAllLines(input);
                    bool validFile = true;

                    Regex rx = new Regex(@"^\d+\,\d+$");
                    foreach(var line in csvLines)
                    {
                        if (!rx.Match(line).Success)
                        {
                            validFile = false;
                        }
                    }

                    // An empty file leaves validFile true, so nothing is printed before the
                    // success line.
                    if (validFile)
                    {
                        //Create a Dictionary so the values can be easily manipulated 
                        var dictionary = csvLines.ToDictionary(s => Convert.ToInt32(s.Split(',')[0]), s => Convert.ToInt32(s.Split(',')[1]));
                        //Grab all scores by the Age, then select a list and match that age with the Total Counts, then Select by Age and Total Count and Select these into a new Tuple (Didnt need a select new, but wanted to simplify code)
                        List<Tuple<int, int>> listOfTuples = dictionary.GroupBy(a => a.Value).Select(a => new { age = a.Key, Total = a.Count() }).Select(c => new Tuple<int, int>(c.age, c.Total)).ToList();
                        foreach(Tuple<int,int> tup in listOfTuples)
                        {
                            Console.WriteLine(tup.Item1.ToString() + "," + tup.Item2.ToString());
                        }
                    }
                    else
                    {
                        Console.WriteLine("Error: File has invalid line(s). Format should be int,int.");
                    }
                }
                else
                {
                    Console.WriteLine("Error: Please enter a valid file path.");
                }

                Console.WriteLine("Success! Thank you for your time! Press any key to exit.");
                Console.ReadKey();
            }
            catch (Exception e)
            {
                // This path skips ReadKey, so the window does not wait for a key.
                Console.WriteLine("Error: " + e.ToString());
            }
        }
    }
}
