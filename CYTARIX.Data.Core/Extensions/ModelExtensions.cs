/*
 * Turns any model's key into a string by checking which of four ID interfaces it implements.
 */
using System;
using CYTARIX.Data.Base;


namespace CYTARIX.Data.Core.Extensions;

public static class ModelExtensions
{
    public static String GetID(this Object model)
    {
        var result = String.Empty;

        // The first matching case wins, so a type that implements several of these interfaces
        // reports its IEntityID key. A null model, an unset ID, or an object matching no case
        // returns String.Empty.
        switch(model)
        {
            case IEntityID id:
                if(id.ID != null){
                    result = id.ID.ToString();
                }
                break;
            case IEntityLowerID lowerId:
                if(lowerId.Id != null){
                    result = lowerId.Id.ToString();
                }
                break;
            case IInt32EntityID int32:
                if(int32.ID != null)
                {
                    result = int32.ID.ToString();
                }
                break;
            case IInt16EntityID int16:
                if(int16.ID != null)
                {
                    result = int16.ID.ToString();
                }
                break;
        }

        return result;
    }
}
