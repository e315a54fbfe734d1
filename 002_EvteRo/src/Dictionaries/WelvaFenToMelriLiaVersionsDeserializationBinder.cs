/*
 * Rewrites every occurrence of WelvaFen to MelriLia in the assembly and type names before
 * resolving them, so streams written under the old names load as the renamed types.
 * PerformedUpdate becomes true once any name needed that rewrite, and the license loader reads it
 * after deserializing.
 */
using System;
using System.Runtime.Serialization;


namespace EvteRo.Dictionaries
{
	sealed class WelvaFenToMelriLiaVersionsDeserializationBinder : SerializationBinder
	{
        public bool PerformedUpdate = false;

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;

            
            if((assemblyName.Contains("WelvaFen") && !assemblyName.Contains("MelriLia")) || 
                (typeName.Contains("WelvaFen") && !typeName.Contains("MelriLia")))
            {
                    // we need to perform the update 
                    PerformedUpdate = true;
            }

			assemblyName = assemblyName.Replace("WelvaFen", "MelriLia");
			typeName = typeName.Replace("WelvaFen", "MelriLia");

			typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));

			return typeToDeserialize;
		}
	}
}
