using System.Collections.Generic;

namespace InformationManagerLogic.ExtensionMethods
{
    public static class ListExtension
    {
        /// <summary>
        /// Swaps the two input values (the values in the List that are at index1 and index2 get swapped)
        /// </summary>
        public static void Swap<T>(this List<T> list, int index1, int index2)
        {
            T temp = list[index1];
            list[index1] = list[index2];
            list[index2] = temp;
        }
    }
}
