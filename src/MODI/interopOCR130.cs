/*
 * Declares COM interfaces for a document recognition model; no managed code implements them, so
 * every member call goes to the underlying COM object through its GUID and dispatch id. A document
 * is loaded with Create and recognized with OCR. From there, read-only properties lead from Images
 * to each image's Layout, its Words, each word's Text and Rects, and each rectangle's four edges.
 * The collection interfaces share one shape, Count plus an integer indexer returning object, and
 * inherit IEnumerable so they can be walked with foreach.
 */
namespace MODI {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// The GUID and name pair lets the runtime treat this enum as equivalent to a same-named type
    /// in another assembly that carries the same identifier.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("a5ededf4-2bbc-45f3-822b-e60c278a1a79", "MODI.MiLANGUAGES")]
    public enum MiLANGUAGES {
        
        /// <summary>
        /// Values are neither sequential nor sorted, so code must not rely on declaration order or
        /// on arithmetic between members; each value is passed unchanged as the LangId argument of
        /// IDocument.OCR.
        /// </summary>
        miLANG_CHINESE_SIMPLIFIED = 2052,
        
        miLANG_CHINESE_TRADITIONAL = 1028,
        
        miLANG_CZECH = 5,
        
        miLANG_DANISH = 6,
        
        miLANG_DUTCH = 19,
        
        miLANG_ENGLISH = 9,
        
        miLANG_FINNISH = 11,
        
        miLANG_FRENCH = 12,
        
        miLANG_GERMAN = 7,
        
        miLANG_GREEK = 8,
        
        miLANG_HUNGARIAN = 14,
        
        miLANG_ITALIAN = 16,
        
        miLANG_JAPANESE = 17,
        
        miLANG_KOREAN = 18,
        
        miLANG_NORWEGIAN = 20,
        
        miLANG_POLISH = 21,
        
        miLANG_PORTUGUESE = 22,
        
        miLANG_RUSSIAN = 25,
        
        miLANG_SPANISH = 10,
        
        miLANG_SWEDISH = 29,
        
        miLANG_TURKISH = 31,
        
        /// <summary>
        /// This is the LangId that IDocument.OCR uses when the caller omits the argument.
        /// </summary>
        miLANG_SYSDEFAULT = 2048,
    }
    
    /// <summary>
    /// One recognized word: its text, marshaled from a BSTR into a managed string, and the
    /// rectangles it covers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5612275B-B4F1-42AF-B696-360D40DF041D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IWord {
        
        string Text {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
        
        /// <summary>
        /// Typed as MiRects, which adds nothing to IMiRects and shares its GUID, so the usable
        /// members are Count, the indexer and enumeration.
        /// </summary>
        MiRects Rects {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
        }
    }
    
    /// <summary>
    /// The indexer returns object marshaled from IDispatch, so a caller must cast each item to an
    /// interface before reading its members.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D8363824-4B07-423B-8803-49B470434F3D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IWords : System.Collections.IEnumerable {
        
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the default member of the dispatch interface; the index base is not
        /// fixed by this declaration, so bounds should be taken from Count.
        /// </summary>
        object this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
    }
    
    /// <summary>
    /// Reuses the GUID of IWords and adds no members, so it names the same COM interface;
    /// ILayout.Words returns this type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D8363824-4B07-423B-8803-49B470434F3D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Words : IWords {
    }
    
    /// <summary>
    /// Same Count, indexer and enumeration shape as IWords, here holding the rectangles of one
    /// word.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("895C88A9-8598-44CC-91C4-8010AE2475EB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IMiRects : System.Collections.IEnumerable {
        
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        object this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
    }
    
    /// <summary>
    /// Empty alias of IMiRects under the same GUID, used as the return type of IWord.Rects.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("895C88A9-8598-44CC-91C4-8010AE2475EB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface MiRects : IMiRects {
    }
    
    /// <summary>
    /// Holds the words recognized on one image.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C300C846-A3FD-4A5B-AD65-4A6AB46B7821")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface ILayout {
        
        Words Words {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.GuidAttribute("C300C846-A3FD-4A5B-AD65-4A6AB46B7821")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Layout : ILayout {
    }
    
    /// <summary>
    /// Pages of a document, reached through IDocument.Images; items come back as object and need a
    /// cast to the page interface before use.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("77096557-54CA-45C8-81C9-E70C2ABAA0FB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IImages : System.Collections.IEnumerable {
        
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        object this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.GuidAttribute("77096557-54CA-45C8-81C9-E70C2ABAA0FB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Images : IImages {
    }
    
    /// <summary>
    /// Each edge is a separate property with its own dispatch id, so reading all four edges makes
    /// four COM calls.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("87D6FB47-7CFA-4DB3-82CD-E8DCC5BDA7AB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IMiRect {
        
        int Top {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        int Left {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        int Right {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        
        int Bottom {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }
    }
    
    /// <summary>
    /// Create and OCR are the only methods in the model; everything else is read through properties
    /// starting at Images.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D4073843-A58A-469A-A8E2-CFF3FF77EE4E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDocument {
        
        Images Images {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
        
        /// <summary>
        /// The path is passed as a BSTR; when the argument is omitted, an empty string is sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Create([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileOpen = "");
        
        /// <summary>
        /// A call with no arguments uses the system-default language with both orientation and
        /// straightening enabled; passing false for either flag turns that step off.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void OCR([System.Runtime.InteropServices.InAttribute()] MiLANGUAGES LangId = MiLANGUAGES.miLANG_SYSDEFAULT, [System.Runtime.InteropServices.InAttribute()] bool OCROrientImage = true, [System.Runtime.InteropServices.InAttribute()] bool OCRStraightenImage = true);
    }
    
    /// <summary>
    /// One page: its recognized layout and its size in pixels.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AC0D48A6-886D-4EB5-A8A1-093D60B9A84A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IImage {
        
        Layout Layout {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        int PixelWidth {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        int PixelHeight {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
    }
}
