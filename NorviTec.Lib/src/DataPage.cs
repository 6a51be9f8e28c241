/*
 * Describes one form page: background image, orientation, type, whether new entries are allowed,
 * and optional PDF layout sections. Each section has a type, location, size, image and a
 * fixed-or-reduce placement mode.
 */
using System.Collections.Generic;
using System.Linq;

namespace NorviTec {
  public class DataPage {
    public int PageID { get; set; }
    public string ImageName { get; set; }
    public bool Landscape { get; set; }
    public string PageType { get; set; }
    public bool AllowNew { get; set; }
    public DataPagePdf PdfPage { get; set; }

    /// <summary>
    /// Returns false when there is no PDF page, its section list is null, or the list is empty.
    /// </summary>
    internal bool HasSections()
    {
      if(PdfPage == null || PdfPage.Sections == null || PdfPage.Sections.Count == 0)
        return false;

      return true;
    }

    /// <summary>
    /// Returns the first section of the given type, or null. PdfPage must not be null, so callers
    /// check HasSections first.
    /// </summary>
    internal DataPagePdfSection GetSection(DataPagePdfSection.DataPagePdfSectionType sectionType)
    {
      return PdfPage.Sections.FirstOrDefault(x => x.SectionType == sectionType);
    }
  }

  public class DataPagePdf
  {
    public List<DataPagePdfSection> Sections { get; set; }

    public DataPagePdf()
    {
      Sections = new List<DataPagePdfSection>();
    }
  }

  public class DataPagePdfSection
  {
    public string Name { get; set; }
    public DataPagePdfSectionType SectionType { get; set; }
    public System.Drawing.Point Location { get; set; }
    public DataPagePdfSectionLocationType LocationType { get; set; }
    public System.Drawing.Size Size { get; set; }
    public string ImageName { get; set; }

    public enum DataPagePdfSectionType{
      PageHeader, Data, DataSummary
    }
    public enum DataPagePdfSectionLocationType{
      Fixed, Reduce
    }
  }

  public class DataPagePdfRenderedSection
  {
    public int OffsetY { get; set; }
  }
}
