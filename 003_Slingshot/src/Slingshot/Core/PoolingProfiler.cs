/*
 * Keeps counters of pooled display elements, in total and per element type, plus counts of active
 * and destroyed objects. Each log method adjusts its counters and then builds a comma-separated
 * summary of the per-type pool counts. writeLineToFile appends timestamped CSV lines to a fixed
 * file path.
 */
namespace Slingshot.Core
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Slingshot.Display;

    /// <summary>
    /// This class should not be compiled with the final app, since it includes file logging.
    /// </summary>
    class PoolingProfiler : Singleton<PoolingProfiler>
    {
        /// <summary>
        /// Raised by logObjectCreation and lowered by logObjectDestroy.
        /// </summary>
        private int _numActiveObjects = 0;
        private int _numDestroyedObjects = 0;
        private int _numTotalPooledObjects = 0;

        /// <summary>
        /// Pre-seeded with the four element types. The generic log methods throw
        /// KeyNotFoundException for any other T, because the indexer reads the value before
        /// changing it.
        /// </summary>
        private Dictionary<System.Type, int> _numPooledObjects = new Dictionary<Type, int>
                                                         {
                                                             {typeof(DisplayElement), 0},
                                                             {typeof(ImageElement), 0},
                                                             {typeof(TextElement), 0},
                                                             {typeof(AnimatedDisplayElement), 0}
                                                         };

        private Stopwatch _stopWatch;

        public PoolingProfiler()
        {
            
        }

        private void writeLineToFile(string str)
        {
            StreamWriter file = null;
            var filename = "C:\\slots_obj_log.csv";

            // The first write starts the stopwatch and creates or truncates the file; later writes
            // append. Every line starts with the milliseconds since that first write, for example
            // "250," for a line written a quarter second later.
            if (_stopWatch == null)
            {
                _stopWatch = Stopwatch.StartNew();
                file = File.CreateText(filename);
            }
            else
            {
                file = File.AppendText(filename);
            }

            file.WriteLine(_stopWatch.ElapsedMilliseconds + "," + str);
            // The file is opened and closed again for every line.
            file.Close();
        }

        private void writeSummary()
        {
            string str = string.Empty;

            // The columns follow a fixed order: DisplayElement, ImageElement, TextElement,
            // AnimatedDisplayElement.
            str += _numPooledObjects[typeof(DisplayElement)] + ",";
            str += _numPooledObjects[typeof(ImageElement)] + ",";
            str += _numPooledObjects[typeof(TextElement)] + ",";
            str += _numPooledObjects[typeof(AnimatedDisplayElement)];
        }

        public void logObjectCreation()
        {
            _numActiveObjects++;
            writeSummary();
        }

        public void logObjectCreateFromPool<T>() where T : DisplayElement
        {
            // Taking an element from the pool lowers both the total and the count for its type;
            // returning one raises both.
            _numTotalPooledObjects--;
            _numPooledObjects[typeof(T)]--;
            writeSummary();
        }


        public void logObjectReturnToPool<T>() where T : DisplayElement
        {
            _numTotalPooledObjects++;
            _numPooledObjects[typeof(T)]++;
            writeSummary();
        }


        public void logObjectDestroy()
        {
            _numActiveObjects--;
            _numDestroyedObjects++;
            
            writeSummary();
        }
    }
}
