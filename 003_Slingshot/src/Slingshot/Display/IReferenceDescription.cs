/*
 * Points to a library item by its reference string and its library name.
 */
namespace Slingshot.Display
{
     public interface IReferenceDescription
     {
        string reference { get; }
        string library { get; }
    }
}
