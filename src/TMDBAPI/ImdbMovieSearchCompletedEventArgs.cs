/*
 * Event data that hands the TmdbMovie array from a finished asynchronous search to listeners,
 * together with the base error, cancel flag and state.
 */
namespace TMDBAPI
{
    using System;
    using System.ComponentModel;

    public class ImdbMovieSearchCompletedEventArgs : AsyncCompletedEventArgs
    {
        private TmdbMovie[] movies;

        public TmdbMovie[] Movies
        {
            get 
            {
                // Throws instead of returning when the operation failed or was canceled.
                this.RaiseExceptionIfNecessary();
                return this.movies; 
            }
        }

        public ImdbMovieSearchCompletedEventArgs(TmdbMovie[] movies, Exception e, bool canceled, object state)
            : base(e, canceled, state)
        {
            this.movies = movies;
        }
    }
}
