namespace PrinoVex.Recovery.Email.PFNative
{
    /// <summary>
    /// Item type codes, the same numbers as iMailItemType.
    /// </summary>
    public enum ItemType
    {
        EmailItem = iMailItemType.olMail,
        AppointmentItem = iMailItemType.olAppointment,
        ContactItem = iMailItemType.olContact,
        TaskItem = iMailItemType.olTask,
        JournalItem = iMailItemType.olJournal,
        NoteItem = iMailItemType.olNote,
        DistListItem = iMailItemType.olDistributionList
    }
}
