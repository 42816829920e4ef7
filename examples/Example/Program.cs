/*
 * Reads text from standard input, lowercases it, and adds each run of characters that are neither
 * whitespace nor punctuation to a WordCollection, marking words that end in "ly" as adverbs. Each
 * command-line argument is then counted as a whole-word phrase in the same text, and every entry
 * is printed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ManuscriptAnalyzer;

namespace Example
{
  public class Program
  {
    /// <summary>
    /// Every word of the list maps to the one shared WordListData.
    /// </summary>
    private static Dictionary<string, WordListData> List(string WordList)
    {
      Dictionary<string, WordListData> list = new Dictionary<string, WordListData>();
      WordListData data = new WordListData(WordList);
      foreach (string word in data.Words)
      {
        list[word] = data;
      }
      return list;
    }

    public static void Main(string[] Args)
    {
      Dictionary<string, WordListData> common = List("a/an/the");
      Dictionary<string, WordListData> offenders = List("very/really/just");
      string text = Console.In.ReadToEnd().ToLower();
      WordCollection words = new WordCollection();
      foreach (Match word in Regex.Matches(text, @"[^\s\p{P}]+"))
      {
        words.AddWord(word.Value, common, offenders, word.Value.EndsWith("ly"));
      }
      foreach (string phrase in Args)
      {
        // The phrase is lowercased to match the lowercased text and escaped so its characters
        // match literally.
        words.AddPhrase(phrase, Regex.Matches(text, @"\b" + Regex.Escape(phrase.ToLower()) + @"\b").Count, true);
      }
      foreach (WordData data in words)
      {
        Console.WriteLine("{0} {1}: count {2}, chars {3:0.##}, common {4}, offender {5}, adverb {6}", data.Type, data.Word, data.Count, data.CharCount, data.IsCommon, data.IsFreqOffender, data.IsAdverb);
      }
      Console.WriteLine("Entries: {0}", words.Count);
    }
  }
}
