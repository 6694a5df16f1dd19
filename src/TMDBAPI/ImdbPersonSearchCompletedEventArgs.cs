/*
 * Carries the result of an asynchronous person search to completion handlers, with the error,
 * cancel flag and user state kept by the base class.
 */
using System;
using System.ComponentModel;

namespace TMDBAPI
{
    public class ImdbPersonSearchCompletedEventArgs :
            AsyncCompletedEventArgs
    {
        TmdbPerson[] people;

        public TmdbPerson[] People
        {
            get
            {
                // Throws when the search failed or was canceled, so People is only returned after
                // a successful run.
                base.RaiseExceptionIfNecessary();

                return people;
            }
        }

        public ImdbPersonSearchCompletedEventArgs(
            TmdbPerson[] people, Exception e,
            bool canceled, object state) : base(e, canceled, state)
        {
            this.people = people;
        }
    }
}
