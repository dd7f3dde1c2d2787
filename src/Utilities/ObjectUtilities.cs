using System;
using System.IO;
using System.Runtime.Serialization;

namespace BelteNia.Utilities
{
    public static class ObjectUtilities
    {
        public static class ObjectCopier
        {
            /// <summary>
            /// Perform a deep Copy of the object.
            /// </summary>
            /// <typeparam name="T">The type of object being copied.</typeparam>
            /// <param name="source">The object instance to copy.</param>
            /// <returns>The copied object.</returns>
            public static T Clone<T>(T source)
            {
                // Checked before the null test, so a null argument of a non-serializable type
                // still throws.
                if (!typeof(T).IsSerializable)
                {
                    throw new ArgumentException("The type must be serializable.", nameof(source));
                }

                // Don't serialize a null object, simply return the default for that object
                if (ReferenceEquals(source, null))
                {
                    return default(T);
                }

                // The copy is made by round-tripping through DataContractSerializer, so only
                // members that serializer writes survive and object identity is not kept.
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                Stream stream = new MemoryStream();
                using (stream)
                {
                    serializer.WriteObject(stream, source);
                    // The stream must be rewound after writing, or ReadObject would start at the
                    // end and fail.
                    stream.Seek(0, SeekOrigin.Begin);
                    return (T)serializer.ReadObject(stream);
                }
            }
        }
    }
}
