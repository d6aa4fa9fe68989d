# Ports and folders of a local run; PORT_OFFSET moves every port (several runs side by side).
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
O=${PORT_OFFSET:-0}
RUN=$ROOT/.run$O
DB_PORT=$((3307 + O)); WEB_PORT=$((8080 + O)); SVC_PORT=$((8081 + O)); STUB_PORT=$((8082 + O))
DB="mariadb --socket=$RUN/db/mysql.sock -uroot"
