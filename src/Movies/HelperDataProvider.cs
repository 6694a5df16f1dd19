/*
 * Holds, as a lazily created shared instance, the list of movie folders saved as one
 * pipe-separated setting, and builds MovieDetails entries from their subfolders. Reading the
 * folders starts a scan on a new thread. The scan first walks the data store location and notes
 * the targets of movie.url shortcuts, so those folders are skipped when the movie folders are
 * walked afterwards. The scan method is synchronized, so getMovieDefinitions waits for a running
 * scan and otherwise returns the cached list. isValidOnFilter checks one movie against the filter
 * set by addFilter and rejects it at the first criterion it fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Movies.Properties;
using System.Threading;
using TMDBAPI;
using System.IO;

namespace Movies
{
   public class HelperDataProvider
    {
       //will be accessed via multiple from-end-user threads
       private static HelperDataProvider instance;

       private List<string> moviesFolders;

       private List<MovieDetails> movieDefinitions;
       private String appPath;
       private DTOFilter filter;
       /// <summary>
       /// Folder paths reached through shortcuts during the current scan; reset at the start of
       /// every scan.
       /// </summary>
       private List<string> skipList = new List<string>();

       private HelperDataProvider()
       {
           appPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
       }

       /// <summary>
       /// Creates the instance on the first call; every later call returns that same object.
       /// </summary>
       public static HelperDataProvider getDataStore()
       {
           if (instance == null)
           {
               instance = new HelperDataProvider();
           }
           return instance;
       }
       public void initDataStore()
       {
           getMoviesFolder();
       }
       public List<string> getMoviesFolder()
       {
           // While no folders are saved, moviesFolders stays null, so every call rereads the
           // setting and starts another scan thread.
           if (moviesFolders == null)
           {
               readMovieFolder();
               scanMoviesDetailsChanges();
           }
           return moviesFolders;
       }

       /// <summary>
       /// The scan runs on its own thread so the caller is not blocked by directory walking;
       /// callers must not expect movieDefinitions to be ready on return. The loaded windows
       /// reload once it is done.
       /// </summary>
       public void scanMoviesDetailsChanges()
       {
           ///start a new thread to update the details
           Thread thread = new Thread(delegate()
           {
               this.scanMoviesDetails();
               // Windows are told to reload only after the scan has filled movieDefinitions.
               WinDisplayControllor.ApplyChangesOnLoadedWin();
           });
           thread.Start();
       }
       public Boolean isMoviesDefined()
       {
           if (moviesFolders == null || moviesFolders.Count == 0)
           {
               return false;
           }
           else
           {
               return true;
           }
       }
       private void readMovieFolder()
       {
          
               try
               {
                   String folders = Settings.Default.folderNames;
                   //get the valids list items
                   if (folders != null && !folders.Trim().Equals(""))
                   {
                       moviesFolders = new List<string>();
                       // Example: "C:\A|D:\B" gives two folders; a blank setting leaves
                       // moviesFolders null rather than empty, and empty segments such as in
                       // "a||b" are kept as empty names.
                       String[] items = folders.Split('|');
                       foreach (string item in items)
                       {
                           moviesFolders.Add(item);
                       }
                   }
               }
               catch (SystemException e)
               {
                   HelperContentProvider.OmitWarning(e);
               }

        }
       public void updateMoviesFolder(System.Collections.IEnumerator folders)
        {
            StringBuilder folderBuilder = new StringBuilder();

           // The list is replaced in memory before the scan starts, because the scan reads
           // moviesFolders and not the saved setting.
           moviesFolders = new List<string>();
            while (folders.MoveNext())
            {
                if (folderBuilder.Length > 0)
                {
                    // Same pipe-separated form that readMovieFolder splits: items "C:\A" and
                    // "D:\B" are saved as "C:\A|D:\B".
                    folderBuilder.Append("|");
                }
                folderBuilder.Append(folders.Current.ToString());
                moviesFolders.Add(folders.Current.ToString());
            }
            scanMoviesDetailsChanges();
            Settings.Default.folderNames = folderBuilder.ToString();
            Settings.Default.Save();
        }

       private List<MovieDetails> scanMoviesDetails()
       {
           return scanMoviesDetails(true);
       }
       /// <summary>
       /// Synchronized locks the instance for the whole call, so a scan and a getMovieDefinitions
       /// call never overlap; the latter blocks until a running scan finishes.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
       private List<MovieDetails> scanMoviesDetails(bool forceScan)
       {
         
           //dont reload dynamically
           if((moviesFolders != null && forceScan != false) ||//on explicit scan 
               (moviesFolders != null && movieDefinitions == null)) //on first load
           {
               // Rescans on an explicit request or when nothing has been loaded yet; with no
               // folders defined nothing is scanned and movieDefinitions may stay null.
               skipList = new List<string>();
               movieDefinitions = new List<MovieDetails>();
               // The data store is walked first, ignoring subfolders without movie.url, so its
               // shortcut targets are already in skipList when the movie folders are walked.
               if (System.IO.Directory.Exists(Settings.Default.dataStoreLocation))
               {
                   searchForDetails(Settings.Default.dataStoreLocation, true);
               }

               foreach (string name in moviesFolders)
               {
                   // Missing folders, including empty names from the setting, are passed over
                   // silently.
                   if (System.IO.Directory.Exists(name))
                       searchForDetails(name);
               }
           }
           return movieDefinitions;
       }

       private void searchForDetails(string dir)
       {
           searchForDetails(dir, false);
       }
       private void searchForDetails(string dir, bool skipOnNoDetails)
       {
           // Only direct subfolders are examined; the walk does not recurse.
           string[] items = System.IO.Directory.GetDirectories(dir);
               
               MovieDetails details;
               foreach (string item in items)
               {
                   // List.Contains compares strings exactly and case-sensitively, so a target
                   // suppresses only a folder whose path is spelled identically.
                   if (skipList.Contains(item))
                   {
                       continue;
                   }
                   // process for the shortcut file
                   string itemLocation = null;
                   string shortCutFile = item + @"\movie.url";
                   if (System.IO.File.Exists(shortCutFile))
                   {
                       itemLocation = readActualLocation(shortCutFile);
                       if (itemLocation != null)
                       {
                           // Link targets use forward slashes, so they are turned into the system's
                           // separator to match the paths Directory.GetDirectories returns.
                           itemLocation = itemLocation.Replace('/', Path.DirectorySeparatorChar);
                           skipList.Add(itemLocation);
                       }
                   }
                   else
                   {
                       if (skipOnNoDetails)
                       {
                           continue;
                       }
                   }
                   // The entry is built from the folder holding the shortcut, not from its target.
                   details = new MovieDetails(item);
                   movieDefinitions.Add(details);
               }
          
       }
       private String readActualLocation(String shortcutFile)
       {   
           System.IO.StreamReader reader = 
               new System.IO.StreamReader(shortcutFile);
           String actualLocation = null;
           String line = null;
           String urlPrefix = "URL=file:///";
           try
           {
               // Lines are read until one starts with the file URL prefix; reaching the end leaves
               // line null and the result null.
               do
               {
                   line = reader.ReadLine();
                   if (line == null)
                   {
                       break;
                   }
                   line = line.Trim();
               }
               while (line.StartsWith(urlPrefix) == false);

               if (line != null)
               {
                   actualLocation = line.Substring(urlPrefix.Length, line.Length - urlPrefix.Length - 1);
               }
           }
           finally
           {
               reader.Close();
           }
           return actualLocation;
       }
       public List<MovieDetails> getMovieDefinitions()
       {
           // Passing false reuses the cached list unless none exists yet.
           return scanMoviesDetails(false);
       }
       public void addFilter(DTOFilter filterInput)
       {
           filter = filterInput;
       }
       public Boolean isFilterDefined()
       {
           if (filter == null)
           {
               return false;
           }
           else
           {
               return true;
           }
       }

       public Boolean isValidOnFilter(MovieDetails data)
       {
           // With no filter set, every movie passes.
           if (filter == null)
           {
               return true;
           }

           // ALL ignores seen status; otherwise seen movies need ALL_SEEN and unseen ones need
           // NOT_SEEN.
           if (filter.SeenStatus != DTOFilter.ALL)
           {
               Boolean status = data.IsAlreadySeen;
               if (status)
               {
                   if (filter.SeenStatus != DTOFilter.ALL_SEEN)
                   {
                       return false;
                   }
               }
               else
               {
                   if (filter.SeenStatus != DTOFilter.NOT_SEEN)
                   {
                       return false;
                   }
               }
           }
           if (filter.Title != null)
           {
               // Case-insensitive substring match: a title filter "ring" accepts "The Lord of the
               // Rings".
               if (data.Name == null || data.Name.ToLower().IndexOf(filter.Title.ToLower()) == -1)
               {
                   return false;
               }
           }
           if (filter.Director != null)
           {
               if (data.Director == null || data.Director.ToLower().IndexOf(filter.Director.ToLower()) == -1)
               {
                   return false;
               }
           }
           if (filter.GetCast() != null)
           {
               if (data.Actors == null)
               {
                   return false;
               }
               // Every listed name must appear somewhere in Actors, not just one of them; each
               // term is trimmed first, and writers and genres follow the same rule.
               foreach(String cast in filter.GetCast())
               {
                   if (data.Actors.ToLower().IndexOf(cast.ToLower().Trim()) == -1)
                   {
                       return false;
                   }
               }
           }
           if (filter.GetWriter() != null)
           {
               if (data.Writer == null)
               {
                   return false;
               }
               foreach (String writer in filter.GetWriter())
               {
                   if (data.Writer.ToLower().IndexOf(writer.ToLower().Trim()) == -1)
                   {
                       return false;
                   }
               }
           }
           if (filter.Genre != null)
           {
               if (data.GenreList == null)
               {
                   return false;
               }
               foreach (String genre in filter.Genre)
               {
                   if (data.GenreList.ToLower().IndexOf(genre.ToLower().Trim()) == -1)
                   {
                       return false;
                   }
               }
           }
           // RatingHigh works as the minimum rating and 0 turns it off: with RatingHigh 7, a
           // rating of "6.5" fails; a rating that cannot be converted also fails.
           if (filter.RatingHigh != 0)
           {
               try
               {
                   double high = filter.RatingHigh;
                   double actual = Convert.ToDouble(data.ImdbRating);
                   if (actual < high)
                   {
                       return false;
                   }
               }
               catch (Exception e)
               {
                   HelperContentProvider.OmitWarning(e);
                   return false;
               }
           }
           // RatingLow works as the maximum rating, with 10 meaning no limit.
           if (filter.RatingLow != 10)
           {
               try
               {
                   double low = filter.RatingLow;
                   double actual = Convert.ToDouble(data.ImdbRating);
                   if (actual > low)
                   {
                       return false;
                   }
               }
               catch (Exception e)
               {
                   HelperContentProvider.OmitWarning(e);
                   return false;
               }
           }
           // ReleaseYear is the latest and TillYear the earliest year allowed, checked only when
           // ReleaseYear is set: with 2000 and 1990, "1995" passes and "2005" fails.
           if (filter.ReleaseYear != 0)
           {
               if (data.Year == null)
               {
                   return false;
               }
               try
               {
                   int actual = Convert.ToInt32(data.Year);
                   if (actual > filter.ReleaseYear)
                   {
                       return false;
                   }
                   if (actual < filter.TillYear)
                   {
                       return false;
                   }
               }
               catch (Exception e)
               {
                   HelperContentProvider.OmitWarning(e);
                   return false;
               }

           }
           if (filter.Rate != null)
           {
               // Prefix match on the trimmed, lowercased rating: "pg" accepts "PG-13"; the filter
               // value itself is not trimmed.
               if (data.Rated == null || !data.Rated.ToLower().Trim().StartsWith(filter.Rate.ToLower()))
               {
                   return false;
               }
           }
           return true;
       }
    }
}
