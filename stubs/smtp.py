# Stand-in for smtp.gmail.com: STARTTLS on 127.0.0.1:587, any login, prints each mail.
import os, ssl, time
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Debugging
from aiosmtpd.smtp import AuthResult
os.system("openssl req -x509 -nodes -subj /CN=localhost -keyout cert.pem -out cert.pem && cert-sync --user cert.pem")
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain("cert.pem")
Controller(Debugging(), "127.0.0.1", 587, tls_context=context, require_starttls=True, authenticator=lambda *args: AuthResult(success=True)).start()
time.sleep(1e9)
