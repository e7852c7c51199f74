namespace FTP.Logic
{
    // 0 = no permissions
    //1 = execute
    //2 = write
    //3 = write&execute
    //4 = read
    // 5 = read&execute
    //6 = read&write
    // 7 = read&write&execute
    public enum Permissions
    {
        /// <summary>
        /// Values 0 to 7 are the sum of read 4, write 2 and execute 1.
        /// </summary>
        None,
        Execute,
        Write,
        WriteExecute,
        Read,
        ReadExecute,
        ReadWrite,
        ReadWriteExecute
    }
}
