// Stands in for FtpLib's FtpConnection: only what MainForm.UploadFileBy calls, handed on to
// FluentFTP's FtpClient. Refusals by the server come back as exceptions.
using System.IO;
using FluentFTP;
using FluentFTP.Exceptions;

namespace FtpLib
{
    public class FtpConnection
    {
        private readonly FtpClient client;

        public FtpConnection(string host, int port, string user, string password)
        {
            client = new FtpClient(host, user, password, port);
        }

        // FluentFTP connects and logs in with one call, made by Login.
        public void Open()
        {
        }

        public void Login()
        {
            client.Connect();
        }

        public void SetCurrentDirectory(string directory)
        {
            client.SetWorkingDirectory(directory);
        }

        public bool DirectoryExists(string directory)
        {
            return client.DirectoryExists(directory);
        }

        public void CreateDirectory(string directory)
        {
            client.CreateDirectory(directory);
        }

        // Uploads under the file's own name into the current directory.
        public void PutFile(string localFile)
        {
            if (client.UploadFile(localFile, Path.GetFileName(localFile)) == FtpStatus.Failed)
                throw new FtpException("Upload failed: " + localFile);
        }

        public void Close()
        {
            client.Disconnect();
        }
    }
}
