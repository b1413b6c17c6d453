/*
 * Builds the scenes, then runs each input line, printing a failing line's innermost error without
 * stopping.
 */
using System;

Example.Build();
string line;
while ((line = Console.ReadLine()) != null)
    try
    {
        Example.Do(line);
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.GetBaseException().Message);
    }
