/*
 * Tracks named timers by string ID. Each has a wall-clock start time and an accumulated-seconds
 * counter, and the whole list is persisted through SaveGameFree under one key. OnEnable sets the
 * static instance, optionally loads the list and rebuilds the lookup dictionary, and subscribes to
 * scene loads. Each scene load can register a Timer whose callback adds updateIntervalSeconds to
 * every counter. All queries go through GetTrackedTimeObject, which creates and registers an
 * unknown ID starting now instead of failing. Changes stay in memory until SaveAllData is called.
 */
using System;
using System.Collections.Generic;
using Assets.com.cyborgAssets.time;
using Assets.com.cyborgAssets.timers.modularComponents;
using BayatGames.SaveGameFree;
using UnityEngine;
using UnityEngine.SceneManagement;




namespace Assets.com.cyborgAssets.time.timeyTrackerSystem
{
    public class TimeyTracker : ScriptableObject
    {
        #region INTRO


        #endregion


        #region VARIABLES

        /// <summary>
        /// Set in OnEnable, so it points at whichever TimeyTracker asset was last loaded.
        /// </summary>
        public static TimeyTracker instance;
        /// <summary>
        /// Save key for the entire list; each tracked object's own ID lives inside the saved data.
        /// </summary>
        public string timeyTrackerUniqueID = "TimeyTrackerUniqueID";
        /// <summary>
        /// When false, OnEnable skips loading, and the list and dictionary are not filled from the
        /// save.
        /// </summary>
        public bool autoLoad = true;


        /// <summary>
        /// The list is what gets saved; the dictionary indexes the same objects by uniqueID and is
        /// rebuilt from the list on load.
        /// </summary>
        public List<TrackedTimeObject> trackedTimeObjectsList;
        public Dictionary <String, TrackedTimeObject> trackedTimeObjectsDict;

        /// <summary>
        /// Accumulated time grows only in steps of this size, so with 10 s, 25 real seconds show as
        /// 20.
        /// </summary>
        public float updateIntervalSeconds = 10;
        Timer timerRef;

        #endregion




        //---------------------
        #region MAIN METHODS

        //---------------------
        #endregion



        //---------------------

        #region UPDATE METHODS

        void OnEnable()
        {
            instance = this;
            if (autoLoad)
            {
                LoadAllDataAndUpdateDict();
            }
            // Paired with the removal in OnDestroy, so the handler is not left attached to a
            // destroyed asset.
            SceneManager.sceneLoaded += OnSceneLoaded;
        }


        void OnDestroy()
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }


        void OnSceneLoaded(Scene _scene, LoadSceneMode _mode)
        {

            // Registers accumulation only when no timer is held or the held one is paused,
            // cancelling the old one first.
            if (timerRef != null && timerRef.isPaused || timerRef == null)
            {
                Timer.Cancel(timerRef);
                // The callback adds one interval to every tracked object each time the Timer
                // fires.
                Timer.Register(updateIntervalSeconds, OnUpdateAccumilatedTime, null, true, true, null);

            }
            
        }

        #endregion



        //---------------------
        #region TIME METHODS



        public TrackedTimeObject GetTrackedTimeObject(string uniqueID)
        {
            if (trackedTimeObjectsDict.ContainsKey(uniqueID))
            {
                return trackedTimeObjectsDict[uniqueID];
            }
            else
            {
                // A new ID starts at the current time with 0 accumulated seconds, so HasTimePassed
                // with a positive duration returns false on its first query.
                TrackedTimeObject _newObject = new TrackedTimeObject();
                _newObject.uniqueID = uniqueID;

                _newObject.startTime = UnifiedDateTime.Now();

                // Added to both the list and the dictionary so saving and lookup stay in step.
                TrackTimeObject(_newObject);


                return _newObject;
            }
        }

       

        

        void TrackTimeObject(TrackedTimeObject target)
        {
            trackedTimeObjectsList.Add(target);
            // Dictionary.Add throws on a duplicate key; this is reached only for IDs not already
            // in the dictionary.
            trackedTimeObjectsDict.Add(target.uniqueID, target);
        }



        public void SetStartTimeNoSave(string uniqueID)
        {
            SetStartTimeNoSave(uniqueID,UnifiedDateTime.Now());
        }

        /// <summary>
        /// Changes memory only; the new start time persists only after SaveAllData.
        /// </summary>
        public void SetStartTimeNoSave(string uniqueID, DateTime startTime)
        {
            TrackedTimeObject _target = GetTrackedTimeObject(uniqueID);
            _target.startTime = startTime;

            
        }


       



        public bool HasTimePassed(string uniqueID, float durationInSeconds)
        {
            TrackedTimeObject _target = GetTrackedTimeObject(uniqueID);

            // Example: start 12:00:00 and duration 10 give a target of 12:00:10.
            DateTime targetTime = _target.startTime.AddSeconds(durationInSeconds);
            DateTime nowTime = UnifiedDateTime.Now();

            double difference = (targetTime - nowTime).TotalSeconds;

            // At 12:00:04 the difference is 6, so not passed; at exactly 12:00:10 it is 0, which
            // counts as passed.
            if (difference > 0)
            {
                // target timeis in the future , that mean duration has not passed
                return false;
            }
            else
            {
                return true;
            }
        }



        void OnUpdateAccumilatedTime()
        {

            // Every tracked object gains the same interval whether or not it was queried,
            // including ones created this session.
            for (int i = trackedTimeObjectsList.Count - 1; i >= 0; i--)
            {
                trackedTimeObjectsList[i].accumulatedTimeSeconds += updateIntervalSeconds;
            }
        }



        public void SetAccumilatedTimeNoSave(string uniqueID,float accumilatedTimeSeconds)
        {
            TrackedTimeObject _target = GetTrackedTimeObject(uniqueID);
            _target.accumulatedTimeSeconds = accumilatedTimeSeconds;
        }


        public bool HasAccumilatedTimePassed(string uniqueID, float durationInSeconds)
        {
            TrackedTimeObject _target = GetTrackedTimeObject(uniqueID);

            // Strictly greater: 10 accumulated against a duration of 10 is not yet passed, unlike
            // HasTimePassed where equality counts.
            if (_target.accumulatedTimeSeconds > durationInSeconds)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion


        #region SAVE METHODS

        [EditorButtonAttributeScriptableObject]
        void LoadAllDataAndUpdateDict()
        {
            Debug.Log("loading all timey data...");
            // Fallback list returned by Load when there is nothing usable under the key.
            List<TrackedTimeObject> defaultValue = new List<TrackedTimeObject>();

            trackedTimeObjectsList = defaultValue;
            if (SaveGame.Exists(timeyTrackerUniqueID))
            {
                trackedTimeObjectsList = SaveGame.Load<List<TrackedTimeObject>>(timeyTrackerUniqueID, defaultValue);
            }

            // Guards against a null coming back from the stored data, so later Add calls always
            // have a list.
            if (trackedTimeObjectsList == null)
            {
                trackedTimeObjectsList = new List<TrackedTimeObject>();
            }

            trackedTimeObjectsDict = new Dictionary<string, TrackedTimeObject>();
            foreach (TrackedTimeObject value in trackedTimeObjectsList)
            {
                // Add throws if the saved list holds two objects with the same uniqueID.
                trackedTimeObjectsDict.Add(value.uniqueID, value);
            }
        }


        [EditorButtonAttributeScriptableObject]
        public void SaveAllData()
        {
            // Writes the full list, start times and counters included; the dictionary is not saved
            // because it is rebuilt on load.
            SaveGame.Save<List<TrackedTimeObject>>(timeyTrackerUniqueID, trackedTimeObjectsList);
        }

        #endregion



        //---------------------
        #region TEST

        [EditorButtonAttributeScriptableObject]
        void TestHasTimePassed()
        {
            // Uses the fixed ID "test", which gets created on first use.
            if (HasTimePassed("test", 10))
            {
                Debug.Log("time has passed");
            }
            else
            {
                Debug.Log("DIDN pass");
            }

        }

        [EditorButtonAttributeScriptableObject]
        void TestSetTestTimerToNow()
        {
            TrackedTimeObject _target = GetTrackedTimeObject("test");
           _target.startTime = UnifiedDateTime.Now();
        }


        [EditorButtonAttributeScriptableObject]
        void TestHasTimePassedAccumilated()
        {
            if (HasAccumilatedTimePassed("test", 10))
            {
                Debug.Log("accumilated has passed");
            }
            else
            {
                Debug.Log("DIDN pass");
            }

        }

        [EditorButtonAttributeScriptableObject]
        void TestSetTestAccumilatedTo5()
        {
            TrackedTimeObject _target = GetTrackedTimeObject("test");
            _target.accumulatedTimeSeconds = 5;
        }


        #endregion




    }


}
