/*
 * Turns any struct value into text and, for enums, marks values that match no declared member as
 * unknown with the enum's type name, so stray numbers stand out.
 */
using System;



//way to use enums as string

namespace EnumExtensionNamespace
{
public static class EnumExtension
{
    /// <summary>
    /// convert enum to its string value.
    /// </summary>
    /// <returns>string value of the enum which shall be resistent to compile switches!</returns>
    public static string str<T>(this T a) where T : struct, IConvertible
    {

        if (!typeof(T).IsEnum)
        {
            return a.ToString();
        }
        else
        {
            // IsDefined needs an exact member match, so a combination of flag values that is not
            // itself declared is reported as unknown.
            if(false == Enum.IsDefined(typeof(T), a))
            {
                return "unknown " + typeof(T).Name +":" + a.ToString();
            }
            else
            {
                return a.ToString();
            }
        }
    }
 }
}
