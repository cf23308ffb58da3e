/*
 * Base award type exposing an id that subclass constructors assign.
 */
using UnityEngine;

public class baseAward {
        protected int mId;
        public int Id
        {
            get { return mId; }
        }
    }
